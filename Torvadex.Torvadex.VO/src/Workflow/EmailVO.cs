/*
 * Holds one email message: a code, creation and send times, recipient strings, subject, body and
 * greeting. It uses paired set and get methods rather than properties, and none of them checks its
 * input.
 */
using System;

namespace Torvadex.Torvadex.VO.Workflow
{
    public class EmailVO
    {
        private int code;
        private DateTime creation;
        /// <summary>
        /// Both DateTime fields start at DateTime.MinValue until set, because DateTime is a value
        /// type. That value is the only sign here that a time was never assigned.
        /// </summary>
        private DateTime send;
        /// <summary>
        /// To, Cc and Bcc are each a single string, so several recipients have to share one value;
        /// no separator is imposed here.
        /// </summary>
        private String to;
        private String cc;
        private String bcc;
        private String subject;
        private String body;
        /// <summary>
        /// The greeting is kept apart from the body, and nothing here joins them.
        /// </summary>
        private String greeting;

        public EmailVO()
        { }

        #region setters
        public void setCode(int code)
        {
            this.code = code;
        }

        public void setCreation(DateTime creation)
        {
            this.creation = creation;
        }

        public void setSend(DateTime send)
        {
            this.send = send;
        }

        public void setTo(String to)
        {
            this.to = to;
        }

        public void setCc(String cc)
        {
            this.cc = cc;
        }

        public void setBcc(String bcc)
        {
            this.bcc = bcc;
        }

        public void setSubject(String subject)
        {
            this.subject = subject;
        }

        public void setBody(String body)
        {
            this.body = body;
        }

        public void setGreeting(String greeting)
        {
            this.greeting = greeting;
        }

        #endregion
        #region getters
        public int getCode()
        {
            return code;
        }

        public DateTime getCreation()
        {
            return creation;
        }

        public DateTime getSend()
        {
            return send;
        }

        public String getTo()
        {
            return to;
        }

        public String getCc()
        {
            return cc;
        }

        public String getBcc()
        {
            return bcc;
        }

        public String getSubject()
        {
            return subject;
        }

        public String getBody()
        {
            return body;
        }

        public String getGreeting()
        {
            return greeting;
        }
        #endregion
    }

}
