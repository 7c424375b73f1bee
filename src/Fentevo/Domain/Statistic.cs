/*
 * Domain classes that the reflection mapper reads and writes: Statistic with its two enums,
 * Administrator and Setting. Every Statistic property except Id is writable and of a plain type,
 * so each one is a column of its table, with the enums stored as integers.
 */
using System;

namespace Fentevo.Domain
{
    public enum StatHoursCountType
    {
        /// <summary>
        /// Stored rows hold the member's position, Fixed as 0 up to TotalTime as 4, so inserting or
        /// reordering members changes what existing rows mean.
        /// </summary>
        Fixed,
        FixedAttendance,
        FixedWithoutBreak,
        FixedAttendanceWithoutBreak,
        TotalTime
    }

    public enum StatAliasType
    {
        None
    }

    /// <summary>
    /// A statistic (work-time type); work-time records point at it by StatId.
    /// </summary>
    public class Statistic : ICloneable
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public StatHoursCountType HourCountMode { get; set; }
        public StatAliasType Alias { get; set; }
        public bool isSystem { get; set; }
        public int PrintPosition { get; set; }
        public double FixedHours { get; set; }
        public bool isAskHoursDefaultWO { get; set; }
        public int Print { get; set; }
        public bool AddToStat { get; set; }
        public int AddToStatId { get; set; }
        public bool Export { get; set; }
        public bool ShowInOverview { get; set; }
        public bool ShowInMenus { get; set; }

        /// <summary>
        /// Every property is a value type or a string, so this shallow copy shares nothing that can
        /// be changed.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class Administrator
    {
        public int Id { get; set; }
    }

    public class Setting
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
