/*
 * Holds five lists of string key-value pairs that offer CSV choices: formats, header, column
 * delimiters, text qualifiers and cultures. Lists keep their order and allow repeated keys.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadConfigureCSVOptionsDTO
{
    public List<KeyValuePair<string, string>> Formats { get; set; }
    public List<KeyValuePair<string, string>> Header { get; set; }
    public List<KeyValuePair<string, string>> ColumnDelimiters { get; set; }
    public List<KeyValuePair<string, string>> TextQualifiers { get; set; }
    public List<KeyValuePair<string, string>> Cultures { get; set; }
}
