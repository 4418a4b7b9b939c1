namespace MelveRo.Infrastructure.Configuration {
    /// <summary>
    /// Интерфейс декомпрессии данных
    /// </summary>
    public interface ICompressorService {
        /// <summary>
        /// Декомпрессия данных
        /// </summary>
        /// <param name="bytes">Входной поток байт</param>
        /// <returns>Декомпрессированная строка в кодировке UTF-8</returns>
        string DecompressToUTF8(byte[] bytes);
    }
}
