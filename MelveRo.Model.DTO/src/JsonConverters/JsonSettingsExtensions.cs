/*
 * Fluent extensions that register the data-table column-metadata converter on System.Text.Json
 * options and return the same options instance, so calls can be chained.
 */
using System.Text.Json;

namespace MelveRo.Model.DTO.JsonConverters
{
    public static class JsonSettingsExtensions
    {
        public static JsonSerializerOptions WithDataTableWithColumnMetadataConverter(this JsonSerializerOptions options, bool forceColumnTypeAsString)
        {
            // Appends to the existing converter list, so calling this twice registers two
            // converters.
            options.Converters.Add(new DataTableWithColumnsMetadataConverter(forceColumnTypeAsString));
            return options;
        }

        public static JsonSerializerOptions ClientGateway(this JsonSerializerOptions options, bool forceColumnTypeAsString)
        {
            // Applies just that one converter, passing the flag through.
            return options.WithDataTableWithColumnMetadataConverter(forceColumnTypeAsString);
        }
    }
}
