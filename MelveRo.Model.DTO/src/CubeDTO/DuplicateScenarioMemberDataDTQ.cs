/*
 * Holds the parameters for duplicating cube data from one scenario member into another, with an
 * optional time range to remove. The cube dimension ids, the date strings and the list of other
 * dimension tables are computed on first read and cached in private fields. Cube, StartTime,
 * EndTime, DimensionFilters and, when RemoveTime is set, the remove-range members must therefore
 * be assigned before those getters are read, because later changes to them do not refresh a cached
 * value. Clone copies the settable properties onto the result of To.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Infrastructure.Extension;
using Torvadex.Torvadex.VO.Administration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class DuplicateScenarioMemberDataDTQ : QueryDTO, ICloneable
    {
        #region properties

        /// <summary>
        /// Backing caches for the lazy getters below; null means not yet computed.
        /// </summary>
        private string _startDateAsString;
        private string _endDateAsString;
        private string _startRemoveDateAsString;
        private string _endRemoveDateAsString;
        private string _otherDimensionsTableNames;
        private string _entityId;
        private string _scenarioId;
        private string _timeId;
        public bool RemoveTime { get; set; }

        public MemberVO StartRemoveTime { get; set; }

        public MemberVO EndRemoveTime { get; set; }

        public DimensionVO TimeDimension { get; set; }

        public int Scenario { get; set; }

        public int NewScenario { get; set; }

        public MemberVO StartTime { get; set; }

        public MemberVO EndTime { get; set; }

        public CubeVO Cube { get; set; }

        public bool CopyDataTableData { get; set; }

        public DateTime Date { get; set; } = DateTime.Now;

        public Dictionary<string, List<string>> DimensionFilters { get; set; }

        public String ScenarioId
        {
            get
            {
                if (_scenarioId == null)
                {
                    // Throws if Cube is unset; once cached, the id stays even if Cube is replaced
                    // later.
                    _scenarioId = Cube.getScenarioDimension().getId();
                }
                return _scenarioId;
            }
        }
        public String TimeId
        {
            get
            {
                if (_timeId == null)
                {
                    _timeId = Cube.getTimeDimension().getId();
                }
                return _timeId;
            }
        }
        public String EntityId
        {
            get
            {
                if (_entityId == null)
                {
                    _entityId = Cube.getEntityDimension().getId();
                }
                return _entityId;
            }
        }
        public string StartDate
        {
            get
            {
                if (_startDateAsString == null)
                {
                    // The "/" in the format is replaced by the current culture's date separator;
                    // month and day are not zero-padded, and the time is always midnight.
                    _startDateAsString = ConvertToStartDateString(StartTime.TimeDimensionStartDate);
                }
                return _startDateAsString;
            }
        }

        public string EndDate
        {
            get
            {
                if (_endDateAsString == null)
                {
                    // Uses the same midnight format as the start conversion, so this string holds
                    // the start of the end member's last day.
                    _endDateAsString = ConvertToEndDateString(EndTime.TimeDimensionEndDate);
                }

                return _endDateAsString;
            }
        }

        public string StartRemoveDate
        {
            get
            {
                // While RemoveTime is false this returns null and caches nothing, so a read after
                // RemoveTime becomes true still computes the value.
                if (_startRemoveDateAsString == null && RemoveTime)
                {
                    _startRemoveDateAsString = ConvertToStartDateString(StartRemoveTime.TimeDimensionStartDate);
                }
                return _startRemoveDateAsString;
            }
        }

        public string EndRemoveDate
        {
            get
            {
                if (_endRemoveDateAsString == null && RemoveTime)
                {
                    // Like EndDate, this is cached on first read while RemoveTime is true and must
                    // have EndRemoveTime assigned by then.
                    _endRemoveDateAsString = ConvertToEndDateString(EndRemoveTime.TimeDimensionEndDate);
                }

                return _endRemoveDateAsString;
            }
        }

        public string OtherDimensionsTableNames
        {
            get
            {
                if (_otherDimensionsTableNames == null)
                {
                    var sb = new StringBuilder();
                    var count = 0;
                    // Builds a comma-separated list of every filter key except the entity
                    // dimension, each prefixed with "sk_"; for keys "5", the entity id and "7" the
                    // result is "sk_5, sk_7". Count, not the builder length, decides when to add a
                    // separator. If only the entity key or no key exists, the empty string is
                    // cached.
                    foreach (var dimensionId in DimensionFilters.Keys)
                    {
                        if (dimensionId == EntityId)
                        {
                            continue;
                        }
                        if (count > 0)
                        {
                            sb.Append(", ");
                        }
                        sb.AppendFormat("sk_{0}", dimensionId);
                        count++;
                    }
                    _otherDimensionsTableNames = sb.ToString();
                }
                return _otherDimensionsTableNames;
            }
        }
        #endregion

        #region Supporting Methods
        private String ConvertToStartDateString(DateTime date)
        {
            return date.ToString("yyyy/M/d 00:00:00");
        }

        private String ConvertToEndDateString(DateTime date)
        {
            return date.ToString("yyyy/M/d 00:00:00");
        }

        public Object Clone()
        {
            // The copy is shallow: the clone shares the same MemberVO, CubeVO, DimensionVO and
            // DimensionFilters instances, so changing the dictionary through one object is seen by
            // the other.
            var c = To<DuplicateScenarioMemberDataDTQ>();
            c.RemoveTime = RemoveTime;
            c.StartRemoveTime = StartRemoveTime;
            c.EndRemoveTime = EndRemoveTime;
            c.TimeDimension = TimeDimension;
            c.Date = Date;
            c.Scenario = Scenario;
            c.NewScenario = NewScenario;
            c.StartTime = StartTime;
            c.EndTime = EndTime;
            c.Cube = Cube;
            c.DimensionFilters = DimensionFilters;
            c.CopyDataTableData = CopyDataTableData;
            return c;
        }
        #endregion
    }
}
