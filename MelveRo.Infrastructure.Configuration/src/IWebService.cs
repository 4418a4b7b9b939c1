namespace MelveRo.Infrastructure.Configuration {
    /// <summary>
    /// Интерфейс доступа к сведениям о Web-сервере
    /// </summary>
    public interface IWebService {
        /// <summary>
        /// Получение корневого пути content-части сайта
        /// </summary>
        /// <returns>Результат выполнения</returns>
        string GetContentRootPath();
    }
}
