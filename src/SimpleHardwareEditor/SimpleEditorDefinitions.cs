/*
 * Holds shared editor enumerations: editor lifecycle states and administrator add or update
 * actions.
 */
namespace CodeksServiceManager.SimpleHardwareEditor
{
    public class SimpleEditorDefinitions
    {
        #region Global Definitions
        /// <summary>
        /// None is the last member, so a default EditorState is Ready, not None.
        /// </summary>
        public enum EditorState
        {
            Ready,
            Initializing,
            UpdatingEdits,
            None
        }

        public enum AdminActions
        {
            None,
            AddController,
            AddReader,
            AddUser,
            AddGroup,
            UpdateCommunication,
            UpdateController,
            UpdateReader,
            UpdateUser
        }
        #endregion
    }
}
