/*
 * Describes one measured item of a metric: its type, a start and end time, and the objects timed
 * within it. MetricValue gives the item's duration, which MetricCollectionVO.GetBestMetric
 * compares to choose the shortest.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Metric
{
    public class MetricItemVO
    {

        public int MetricCode
        {
            get { return _metricCode; }
            set { _metricCode = value; }
        }

        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public MetricType MetricType
        {
            get { return _metricType; }
            set { _metricType = value; }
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

        public List<MetricObjectVO> ObjectsList
        {
            get { return _objectsList; }
            set { _objectsList = value; }
        }

        public MetricItemVO()
        {
            ObjectsList = new List<MetricObjectVO>();
        }

        /// <summary>
        /// Sets only the type and start; EndDate keeps default(DateTime) until assigned. Both
        /// constructors create an empty ObjectsList, so AddObject needs no null check.
        /// </summary>
        public MetricItemVO(MetricType metricType, DateTime startDate)
        {
            this.MetricType = metricType;
            this.StartDate = startDate;
            ObjectsList = new List<MetricObjectVO>();
        }

        public void AddObject(MetricObjectVO metricObject)
        {
            ObjectsList.Add(metricObject);
        }

        /// <summary>
        /// Subtracts the start from the end; a start of 10:00 and an end of 10:05 give 00:05:00.
        /// </summary>
        public TimeSpan MetricValue()
        {
            return EndDate - StartDate;
        }

        private int _metricCode;
        private int _code;
        private MetricType _metricType;
        private DateTime _startDate;
        private DateTime _endDate;
        private List<MetricObjectVO> _objectsList;

    }
}
