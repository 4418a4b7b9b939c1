/*
 * Carries one form event: an id, a description, an eventTypes value, a button text and a
 * BussinesRuleId. Each is stored in a serialized private field behind a plain property. Clone
 * copies all five values into a new instance. getEventTypesList builds a lookup of every
 * eventTypes member by its numeric value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable]
    [DataContract]
    public class FormEventVO
    {
        [DataMember]
        private string eventId; // CODIGO DO EVENTO
        public string EventId
        {
            get { return eventId; }
            set { eventId = value; }
        }

        [DataMember]
        private string description; // DESCRIÇÃO DO EVENTO
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        [DataMember]
        private eventTypes eventType;
        public eventTypes EventType // TIPO DE EVENTO
        {
            get { return eventType; }
            set { eventType = value; }
        }

        [DataMember]
        private string buttonText; // TEXTO DO BOTÃO
        public string ButtonText
        {
            get { return buttonText; }
            set { buttonText = value; }
        }

        [DataMember]
        private string bussinesRuleId; // BUSSINESRULE ID
        public string BussinesRuleId
        {
            get { return bussinesRuleId; }
            set { bussinesRuleId = value; }
        }

        public FormEventVO()
        {

        }

        public FormEventVO Clone()
        {
            return new FormEventVO
            {
                EventId = EventId,
                Description = Description,
                EventType = EventType,
                ButtonText = ButtonText,
                BussinesRuleId = BussinesRuleId
            };
        }

        /// <summary>
        /// Walks the names returned by Enum.GetNames, parses each name twice and maps the member's
        /// numeric value to the member itself. Two names with the same numeric value would make
        /// Dictionary.Add throw ArgumentException, so the enum's values must stay distinct.
        /// </summary>
        public static Dictionary<int, eventTypes> getEventTypesList()
        {
            Dictionary<int, eventTypes> list = new Dictionary<int, eventTypes>();

            foreach (string x in Enum.GetNames(typeof(eventTypes)))
            {
                list.Add((int)Enum.Parse(typeof(eventTypes), x), (eventTypes)Enum.Parse(typeof(eventTypes), x));
            }

            return list;

        }
    }
}
