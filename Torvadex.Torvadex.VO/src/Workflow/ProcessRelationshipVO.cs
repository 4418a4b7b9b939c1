/*
 * Connects two process objects by reference and keeps the bend points of the connecting line as
 * parallel X and Y lists, which GetCoordinates joins into one string.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Torvadex.Torvadex.VO.Workflow
{
    [Serializable]
    public class ProcessRelationshipVO
    {
        public int ProcessCode { get; set; }
        public ProcessObjectVO SourceObject { get; set; }
        public ProcessObjectVO DestinationObject { get; set; }
        public string UniqueID { get; set; }

        public List<int> XCoordinates { get; set; }
        public List<int> YCoordinates { get; set; }
        
        public ProcessRelationshipVO()
        {
            UniqueID = Guid.NewGuid().ToString();
            XCoordinates = new List<int>();
            YCoordinates = new List<int>();
        }

        /// <summary>
        /// Writes each point as x;y and joins the points with '|'; X [10, 20] and Y [5, 6] give
        /// "10;5|20;6". YCoordinates must hold at least as many items as XCoordinates.
        /// </summary>
        public string GetCoordinates()
        {
            StringBuilder coordinatesBuilder = new StringBuilder();
            for (int i = 0; i < XCoordinates.Count; i++)
            {
                coordinatesBuilder.AppendFormat("{0};{1}|", XCoordinates[i], YCoordinates[i]);
            }
            if (coordinatesBuilder.Length > 1) { coordinatesBuilder.Remove(coordinatesBuilder.Length - 1, 1); }

            return coordinatesBuilder.ToString();
        }
    }
}
