/*
 * Statistic access built on the generic mapper.
 */
using System.Collections.Generic;
using System.Linq;
using Fentevo.Domain;
using Fentevo.DomainMapper;

namespace Fentevo.DomainMaps
{
    public static class StatisticMap
    {
        public static List<Statistic> SelectAll(bool includeSystem)
        {
            // All rows are read, system ones included, and then filtered in memory, keeping the
            // mapper's order by Id.
            return FentevoObjectCollection<Statistic>.GetAll().Where(s => includeSystem || !s.isSystem).ToList();
        }

        /// <summary>
        /// Sets the statistic's Id.
        /// </summary>
        public static void Insert(Statistic statistic)
        {
            FentevoObjectCollection<Statistic>.Insert(statistic);
        }

        public static void Update(Statistic statistic)
        {
            // Rewrites every mapped column of the row that has the statistic's Id.
            FentevoObjectCollection<Statistic>.Update(statistic);
        }
    }
}
