/*
 * Holds one log entry through paired Java-style get and set methods instead of C# properties, so
 * tools that read public properties find none on this class. Each setter stores its argument
 * unchanged and each getter returns it, with no validation. Unset strings read back as null and
 * unset times as DateTime.MinValue.
 */
using System;

namespace Torvadex.Torvadex.VO
{
    public class LogVO
    {
        private int code;
        private DateTime creation;
        /// <summary>
        /// Kept apart from creation, so an entry can record both when it was made and its separate
        /// send time.
        /// </summary>
        private DateTime send;
        private String title;
        private String message;
        private String detail;
        private String tip;
        /// <summary>
        /// A free-form string rather than an enum, so any value is accepted as given.
        /// </summary>
        private String type;

        public void setCode(int code) 
        {
            this.code = code;
        }

        public int getCode()
        {
            return code;
        }

        public void setCreation(DateTime creation)
        {
            this.creation = creation;
        }

        public DateTime getCreation()
        {
            return creation;
        }

        public void setSend(DateTime send)
        {
            this.send = send;
        }

        public DateTime getSend()
        {
            return send;
        }

        public void setTitle(String title)
        {
            this.title = title;
        }

        public String getTitle()
        {
            return title;
        }

        public void setMessage(String message)
        {
            this.message = message;
        }

        public String getMessage()
        {
            return message;
        }

        public void setDetail(String detail)
        {
            this.detail = detail;
        }

        public String getDetail()
        {
            return detail;
        }

        public void setTip(String tip)
        {
            this.tip = tip;
        }

        public String getTip()
        {
            return tip;
        }

        public void setType(String type)
        {
            this.type = type;
        }

        public String getType()
        {
            return type;
        }
    }
}
