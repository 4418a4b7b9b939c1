using System.Runtime.Serialization;
using System.Threading.Tasks;


namespace MelveRo.Infrastructure.Configuration {
    /// <summary>
    /// Сервис для работы с разными кодировками - для получения строковых описаний таблиц/полей по идентификаторам в БД
    /// </summary>
    public interface IConvertService {
        /// <summary>
        /// Возвращает идентификатор в БД, соответствующий заданному имени для добавляемой записи в таблице
        /// </summary>
        /// <param name="nameQuery">Имя для добавляемой записи</param>
        /// <returns>
        /// Возвращает сгенерированное имя для записи
        /// </returns>
        Task<string> NameToId(string nameQuery);

        /// <summary>
        /// Возвращает идентификатор в БД, который по возрастанию следует после заданного
        /// </summary>
        /// <param name="id">Идентификатор, после которого требуется определить следующий</param>
        /// <returns>
        /// Возвращает требуемый идентификатор
        /// </returns>
        Task<string> NextId(string id);

        /// <summary>
        /// Извлечение значения параметра, при необходимости - бросает исключение, если параметр не установлен
        /// </summary>
        /// <param name="value">Значение параметра</param>
        /// <returns>Возвращает объект для передачи в запрос к БД</returns>
        Task<object> ConvertNullableDataParameter(object value);

        /// <summary>
        /// Получение сериализатора для типа
        /// </summary>
        /// <typeparam name="T">Тип объекта для сериализации</typeparam>
        /// <returns>Возвращает объект для преобразования в xml</returns>
        DataContractSerializer GetDataContractSerializer<T>();

        /// <summary>
        /// Десериализация объекта из xml
        /// </summary>
        /// <param name="content">Строка xml</param>
        /// <typeparam name="T">Тип выходного объекта</typeparam>
        /// <returns>Десериализованный объект</returns>
        T DeserializeDataContractXml<T>(string content);

        /// <summary>
        /// Выполнение запроса по коду файла
        /// </summary>
        /// <param name="fileCode">Код файла</param>
        /// <param name="instanceCode">Код экземпляра (необязательный)</param>
        /// <returns>Результат выполнения запроса</returns>
        Task<string> FileCodeToUrl(string fileCode, long? instanceCode = null);

        /// <summary>
        /// Возвращает признак того, является ли заданный путь относительным
        /// </summary>
        /// <param name="path">Проверяемый путь</param>
        /// <returns>Результат проверки</returns>
        Task<bool> IsRelativeUrlPath(string path);
    }
}
