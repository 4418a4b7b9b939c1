/*
 * Groups the items measured for one application at one date and version. GetMetricItem finds an
 * item by type; MetricCollectionVO orders metrics by Date and compares the durations of the items
 * this method returns.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Metric
{
    public class MetricVO
    {

        public int ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }

        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        // data em DateTime
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public List<MetricItemVO> MetricItemList
        {
            // Creates the list on first read, so even after the setter is given null, the next
            // read returns a new empty list instead of null.
            get 
            {
                if (_metricItemList == null)
                {
                    _metricItemList = new List<MetricItemVO>();
                }
                return _metricItemList;
            }
            set { _metricItemList = value; }
        }


        public MetricVO()
        {
        }

        public MetricVO(int applicationCode, string torvadexVersion, DateTime date)
        {
            ApplicationCode = applicationCode;
            Version = torvadexVersion;
            Date = date;
        }

        public void AddMetric(MetricItemVO metricItem)
        {
            MetricItemList.Add(metricItem);
        }

        /// <summary>
        /// List.Find returns the first item with a matching type, or null when there is none, so a
        /// second item of the same type is never returned.
        /// </summary>
        public MetricItemVO GetMetricItem(MetricType metricType)
        {
            return MetricItemList.Find(delegate(MetricItemVO m)
            {
                return m.MetricType == metricType;
            });
        }

        private int _applicationCode;
        private int _code;
        private string _version;
        private DateTime _date;
        private List<MetricItemVO> _metricItemList;

    }
}
