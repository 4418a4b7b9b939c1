using System.Collections.Generic;


namespace MelveRo.Infrastructure.Configuration {
    /// <summary>
    /// Интерфейс доступа к настройкам и получения информации о сервере базы данных
    /// </summary>
    public interface IConfigurationService {
        /// <summary>
        /// Установка значения настройки
        /// </summary>
        /// <param name="key">Имя настройки</param>
        /// <param name="value">Значение </param>
        void Set(string key, string value);

        /// <summary>
        /// Получение значения заданной настройки
        /// </summary>
        /// <param name="key">Имя параметра</param>
        /// <value>
        /// Возвращает найденное значение заданного имени параметра или пустую строку, если нет найденного значения
        /// </value>
        string Get(string key);

        /// <summary>
        /// Получение значения заданной настройки
        /// </summary>
        /// <param name="key">Имя параметра</param>
        /// <typeparam name="T">Тип значения параметра</typeparam>
        /// <value>Возвращает найденное значение заданного имени параметра c указанным типом или null, если настройка не найдена</value>
        T Get<T>(string key);

        /// <summary>
        /// Получение значения заданной настройки
        /// </summary>
        /// <param name="key">Имя параметра</param>
        /// <param name="valueDefault">Значение параметра по умолчанию, если параметр не задан</param>
        /// <typeparam name="T">Тип значения параметра</typeparam>
        /// <value>Возвращает найденное значение заданного имени параметра c указанным типом или значение по умолчанию, если настройка не найдена</value>
        T Get<T>(string key, T valueDefault);

        /// <summary>
        /// Получение списка названий настроек
        /// </summary>
        /// <param name="key">Фильтр настроек. 
        ///     Формат ключа {Уровень1}:{Уровень2}, уровень необязателен, например Тип записи:Налог
        ///     </param>
        /// <value>Возвращает список названий настроек</value>
        List<string> GetKeys(string key);

        /// <summary>
        /// Установка значения настройки
        /// </summary>
        /// <param name="key">Имя настройки</param>
        /// <param name="value">Значение </param>
        bool Save<T>(string key, T value);
    }
}
