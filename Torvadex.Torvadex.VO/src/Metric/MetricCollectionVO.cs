/*
 * Holds the metrics recorded for an application and picks the best metric for a given type.
 * MetricList is not set by the constructor, so it has to be assigned before GetBestMetric or
 * AddNewMetric runs.
 */
using System.Collections.Generic;
using System.Linq;

namespace Torvadex.Torvadex.VO.Metric
{
    public class MetricCollectionVO
    {

        public List<MetricVO> MetricList { get; set; }
        public int ApplicationCode { get; set; }

        public MetricCollectionVO()
        { }

        /// <summary>
        /// Skips metrics that have no item of the type and returns null when none has one. For
        /// ApplicationCycles the item with the most objects wins; for other types the shortest
        /// EndDate−StartDate wins. A replacement needs a strict improvement, so with durations of
        /// 5, 3 and 3 minutes the first 3-minute metric is kept.
        /// </summary>
        public MetricVO GetBestMetric(MetricType metricType)
        {
            MetricVO bestMetric = null;
            foreach (MetricVO metric in MetricList)
            {
                if (bestMetric == null && metric.GetMetricItem(metricType) != null)
                    bestMetric = metric;
                else
                {
                    if (metric.GetMetricItem(metricType) != null)
                    {
                        if (metricType != MetricType.ApplicationCycles)
                        {
                            if (bestMetric.GetMetricItem(metricType).MetricValue().CompareTo(metric.GetMetricItem(metricType).MetricValue()) > 0)
                                bestMetric = metric;
                        }
                        else
                        {
                            if (bestMetric.GetMetricItem(metricType).ObjectsList.Count().CompareTo(metric.GetMetricItem(metricType).ObjectsList.Count()) < 0)
                                bestMetric = metric;
                        }
                    }
                }
            }
            return bestMetric;
        }

        public void AddNewMetric(MetricVO metric)
        {
            MetricList.Add(metric);
            OrderMetricList();
        }

        /// <summary>
        /// Called after each add to keep the list newest first; OrderByDescending is stable and
        /// builds a new list, so metrics with equal Date keep their order, and a reference to the
        /// old list no longer tracks the collection.
        /// </summary>
        public void OrderMetricList()
        {
            if (MetricList != null)
            {
                MetricList = MetricList.OrderByDescending(d => d.Date).ToList();
            }
        }

    }
}
