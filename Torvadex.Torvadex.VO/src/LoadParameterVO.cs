using System;

namespace Torvadex.Torvadex.VO
{
    /// <summary>
    /// Abstraction for LoadParameterVO
    /// </summary>
    [Serializable]
    public class LoadParameterVO
    {
        /// Month Value
        private int month;
        /// Year Value
        private int year;
        /// Table Name 
        private string tableName;
        /// Field Month
        private string fieldMonth;
        /// Field Year
        private string fieldYear;    
        /// Job Name
        private string jobName;
        
        /// <summary>
        /// Gets and sets the Month Value
        /// </summary>
        public int Month
        {
            // Nothing checks the range, so values outside 1 to 12 are stored as given.
            get { return month; }
            set { month = value; }
        }
        /// <summary>
        /// Gets and sets the Year Value
        /// </summary>
        public int Year
        {
            get { return year; }
            set { year = value; }
        }
        /// <summary>
        /// Gets and sets the Table Name Value
        /// </summary>
        public string TableName
        {
            // Table to load from. FieldMonth and FieldYear name its columns that hold the Month
            // and Year values.
            get { return tableName; }
            set { tableName = value; }
        }
        /// <summary>
        /// Gets and sets the Field Month Value
        /// </summary>
        public string FieldMonth
        {
            get { return fieldMonth; }
            set { fieldMonth = value; }
        }
        /// <summary>
        /// Gets and sets the Field Year Value
        /// </summary>
        public string FieldYear
        {
            get { return fieldYear; }
            set { fieldYear = value; }
        }

        /// <summary>
        /// Gets and sets the Job Name Value.
        /// </summary>
        public string JobName
        {
            // Names the load job these parameters belong to.
            get { return jobName; }
            set { jobName = value; }
        }

    }
}
