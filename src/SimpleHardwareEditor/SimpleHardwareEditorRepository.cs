/*
 * Sets up access-control hardware in storage in a set order. A controller is created under a
 * communication line and saved first, which gives it an id. Its address, door timing and flag
 * parameters are then updated. Then, for each reader slot its device type allows, a place is added
 * under a root place, and a reader is added and linked to it both ways. Optionally, a default
 * access group gets allow-open access to each new place for a given timetable. The model-based
 * overload looks up the controller type and passes default timings of 3 to the overload that does
 * the work.
 */
using System;
using System.Collections.Generic;
using Fentevo.FentevoLib.Logger;
using Fentevo.Domain;
using Fentevo.Application.Repositories;
using Fentevo.DomainMapper;
using FentevoHardware;
namespace CodeksServiceManager.SimpleHardwareEditor
{
    public class SimpleHardwareEditorRepository
    {
        protected static IMessageLog log = MessageLogFactory.GetMessageLogger(typeof(SimpleHardwareEditorRepository));

        public static Reader AddReaderAndPlace(string ReaderPlaceName, int RootPlaceId, int ControllerId, ReaderType readerType, int readerNumber = 1, int defaultAccessGroupId = -1, int defaultTimetableId = -1)
        {
            Place newPlace = new Place();
            newPlace.Name = ReaderPlaceName;
            newPlace.Type = 0x4;
            // The new place is read back by the id AddPlace returns. This instance, not newPlace,
            // is linked to the reader and saved below.
            int placeId = PlacesRepository.AddPlace(newPlace, RootPlaceId, 0);
            Place newReaderPlace = FentevoObjectCollection<Place>.Get(placeId);

            Reader reader = HardwareRepository.AddReader(ControllerId, readerType, ReaderPlaceName, readerNumber, null);
            // The reader and place reference each other by id. Both sides are set before either is
            // saved.
            reader.ConnectedPlaceId = newReaderPlace.Id;
            reader.ReaderNumber = readerNumber;
            reader.isTimeAttendance = true;
            newReaderPlace.ConnectedReader = reader.Id;

            // Every parameter is saved, changed or not. For readerNumber 2, only the keyword
            // "Door2" is set, along with the time-attendance flag.
            List<ReaderParameter> listParameters = reader.Parameters;
            foreach (ReaderParameter rp in listParameters)
            {
                if (rp.Keyword == "Door" + readerNumber.ToString())
                {
                    rp.Value = "true";
                }
                if (rp.Keyword == "TimeAttendanceReader")
                {
                    rp.Value = "true";
                }

                FentevoObjectCollection<ReaderParameter>.Save(rp);
            }
            FentevoObjectCollection<Reader>.Save(reader);
            FentevoObjectCollection<Place>.Save(newReaderPlace);

            // Access is created only when both ids are positive, so the -1 defaults skip this
            // step.
            if (defaultAccessGroupId > 0 && defaultTimetableId > 0)
            {
                //create access to new place for default access group
                Fentevo.Domain.Access newAccess = new Fentevo.Domain.Access();
                newAccess.AccessGroup = defaultAccessGroupId;
                newAccess.PlaceId = newReaderPlace.Id;
                newAccess.TimetableId = defaultTimetableId;
                newAccess.Action = (int)ActionTypes.atAllowOpen;

                AccessGroupsRepository.AddAccess(newAccess);
            }

            return reader;
        }

        // creates controller and places/readers for all accesses on controller
        public static Controller AddControllerAndReader(byte address, string model, string name, int parentCommLineId, int rootPlaceId, string passageName = null, int defaultAccessGroupId = -1, int defaultTimetableId = -1)
        {
            log.LogMessage(Fentevo.FentevoLib.Logger.Message.DEBUG1, "Adding discovered conroller : " + model);
            // The returned type drives both the device table lookup for maxReaders and the reader
            // type choice in the overload below.
            ControllerType addCtrlType = HardwareRepository.GetControllerTypeFromModel(model);

            log.LogMessage(Fentevo.FentevoLib.Logger.Message.DEBUG1, "add type = " + addCtrlType.ToString()); 
            Controller newController = HardwareRepository.AddController(parentCommLineId, name, addCtrlType, null);
            log.LogMessage(Fentevo.FentevoLib.Logger.Message.DEBUG1, "add ctrlId =" + newController.Id.ToString()); 
            // The overload returns ctrlr.Id of this same object, so this assignment keeps the id
            // it already has.
            newController.Id = AddControllerAndReader(newController, addCtrlType, address, name, parentCommLineId, rootPlaceId, 3, 3, 3, passageName, defaultAccessGroupId, defaultTimetableId);
            return newController;
        }
        // creates controller and places/readers for all accesses on controller
        public static int AddControllerAndReader(Controller ctrlr,ControllerType type, byte address, string name, int parentCommLineId, int rootPlaceId, int openIn, int openFor, int alarmIn, string passageName = null, int defaultAccessGroupId = -1, int defaultTimetableId = -1)
        {
            log.LogMessage(Fentevo.FentevoLib.Logger.Message.DEBUG3, "IN");
            // The controller must be saved before readers are added, because AddReaderAndPlace
            // needs ctrlr.Id.
            ctrlr.Type = type;
            ctrlr.Name = name;
            ctrlr.Parent = parentCommLineId;
            // save new controller without places or readers
            FentevoObjectCollection<Controller>.Save(ctrlr);

            // update controller parameters
            foreach (ControllerParameter cp in ctrlr.Parameters)
            {
                if (cp.Keyword == "Address")
                {
                    cp.Value = address.ToString();
                }
                if (cp.Keyword == "TimeOpenIn")
                {
                    int val = -1;
                    // An existing non-negative integer is kept. For example, "5" stays, while "",
                    // "abc" or "-1" is replaced with openIn. The two timing blocks below follow
                    // the same rule.
                    if (!int.TryParse(cp.Value, out val) || val < 0)
                        cp.Value = openIn.ToString();
                }
                if (cp.Keyword == "TimeOpenFor")
                {
                    int val = -1;
                    if (!int.TryParse(cp.Value, out val) || val < 0)
                        cp.Value = openFor.ToString();
                }
                if (cp.Keyword == "TimeAlarmIn")
                {
                    int val = -1;
                    if (!int.TryParse(cp.Value, out val) || val < 0)
                        cp.Value = alarmIn.ToString();
                }
                if(cp.Keyword == "FlagsTACalculation")
                {
                    cp.Value = "true";
                }
                FentevoObjectCollection<ControllerParameter>.Save(cp);
            }

            // Time-attendance button readers are the default. Only CI502S and CI500S controllers
            // get CI500MAGNETICFIRST readers.
            ReaderType readerType = ReaderType.TIMEATTENDANCEBUTTON;
            // If the device table gives zero readers, the loop below adds no readers or places.
            int maxReaders = FentevoDevices.GetByControllerType(type).maxReaders;
            switch (type)
            {
                case ControllerType.CI502S:
                case ControllerType.CI500S:
                    readerType = ReaderType.CI500MAGNETICFIRST;
                    break;
                default:
                    break;
            }

            bool autogenerateNames = false;
            // A null or empty name switches to generated names for every reader. A given name is
            // reused unchanged for all readers.
            if (passageName == null || passageName == String.Empty)
            {
                autogenerateNames = true;
            }
            // Reader numbers run from 1 to maxReaders, which matches the "Door" + number parameter
            // keywords. With name "Main", the generated names are "MainReader 1", "MainReader 2"
            // and so on, with no space after the name.
            for (int i = 1; i <= maxReaders; i++)
            {
                if (autogenerateNames)
                {
                    //name reader
                    passageName = name + "Reader " + i.ToString();
                }

                //add reader and place for access
                SimpleHardwareEditorRepository.AddReaderAndPlace(passageName, rootPlaceId, ctrlr.Id, readerType, i, defaultAccessGroupId, defaultTimetableId);
            }
            return ctrlr.Id;
        }
    }
}
