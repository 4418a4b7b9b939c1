/*
 * Records one timed object within a metric item, with a code, a name, description text and start
 * and end times; ObjectValue returns its duration.
 */
using System;

namespace Torvadex.Torvadex.VO.Metric
{
    public class MetricObjectVO
    {

        public int MetricItemCode
        {
            get { return _metricItemCode; }
            set { _metricItemCode = value; }
        }

        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string DscObject
        {
            get { return _dscObject; }
            set { _dscObject = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        public MetricObjectVO()
        {
        }

        /// <summary>
        /// The id argument is stored as Code; name, description and MetricItemCode stay unset.
        /// </summary>
        public MetricObjectVO(int id, DateTime startDate, DateTime endDate)
        {
            Code = id;
            StartDate = startDate;
            EndDate = endDate;
        }

        /// <summary>
        /// End minus start, so an end earlier than the start gives a negative TimeSpan; 09:00 to
        /// 09:30 gives 00:30:00.
        /// </summary>
        public TimeSpan ObjectValue()
        {
            return EndDate - StartDate;
        }

        private int _metricItemCode;
        private int _code;
        private string _name;
        private string _dscObject;
        private DateTime _startDate;
        private DateTime _endDate;

    }
}
