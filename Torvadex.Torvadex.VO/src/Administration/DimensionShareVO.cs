using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Classe que representa o compartilhamento de uma dimensão de uma aplicação master para uma slave
    /// </summary>
    [Serializable()]
    [DataContract()]
    public class DimensionShareVO
    {
        #region ApplicationMasterCode
        [DataMember]
        public int ApplicationMasterCode { get; set; }
        #endregion

        #region ApplicationSlaveCode
        [DataMember]
        public int ApplicationSlaveCode { get; set; }
        #endregion

        #region DimensionMasterCode
        [DataMember]
        public string DimensionMasterCode { get; set; }
        #endregion

        #region DimensionSlaveCode
        [DataMember]
        public string DimensionSlaveCode { get; set; }
        #endregion

        #region Serialize
        /// <summary>
        /// Serializa a lista de dimensoes da master para a slave
        /// </summary>
        /// <param name="dimensionShares">Lista de compartilhamento das dimensoes</param>
        /// <returns>String serializada, com os itens separados por '$' e os campos por '#'</returns>
        public static string Serialize(List<DimensionShareVO> dimensionShares)
        {
            StringBuilder message = new StringBuilder();

            foreach (DimensionShareVO dimensionShare in dimensionShares)
            {
                // '$' goes only between items, so an empty list serializes to "".
                if (message.Length > 0)
                    message.Append('$');

                // Field order is master application, master dimension, slave application, slave
                // dimension. Example: "1#D1#2#D2". Deserialize reads the fields back in this
                // order.
                message.Append(dimensionShare.ApplicationMasterCode);
                message.Append('#');
                message.Append(dimensionShare.DimensionMasterCode);
                message.Append('#');
                message.Append(dimensionShare.ApplicationSlaveCode);
                message.Append('#');
                message.Append(dimensionShare.DimensionSlaveCode);
            }

            return message.ToString();
        }
        #endregion

        #region Deserialize
        /// <summary>
        /// Deserializa a string serializada para a lista de dimensoes da aplicação master para serem compartilhadas
        /// com a aplicação slave
        /// </summary>
        /// <param name="xml">Conteudo da string serializada</param>
        /// <returns>Lista de compartilhamento das dimensoes</returns>
        public static List<DimensionShareVO> Deserialize(string xml)
        {
            List<DimensionShareVO> dimensionShares = new List<DimensionShareVO>();
            
            // Null or empty input returns an empty list.
            if (string.IsNullOrEmpty(xml))
                return dimensionShares;

            // A dimension code containing '$' or '#' will not split back into the same fields.
            foreach (string item in xml.Split('$'))
            {
                string[] items = item.Split('#');

                // Each item needs at least four fields, otherwise IndexOutOfRangeException is
                // thrown. Non-numeric application codes throw FormatException.
                dimensionShares.Add(new DimensionShareVO { ApplicationMasterCode = int.Parse(items[0]),
                                                           DimensionMasterCode = items[1],
                                                           ApplicationSlaveCode = int.Parse(items[2]),
                                                           DimensionSlaveCode = items[3] });
            }

            return dimensionShares;
        }
        #endregion
    }
}
