/*
 * Tests shared infrastructure helpers. These are CSV layout detection from sample lines, gzip
 * decompression through CompressorService, the AddUnique and GetOrCreate dictionary extensions,
 * and enum display names read from DisplayAttribute. Each fact stands alone.
 */
using System.ComponentModel.DataAnnotations;
using System.IO.Compression;
using System.Text;
using MelveRo.Infrastructure.Configuration;
using MelveRo.Infrastructure.Extension;
using Xunit;

namespace MelveRo.Tests.Infrastructure;

public class InfrastructureTests
{
    [Fact]
    public void X1_CsvCultureDetectorReadsTheLayout()
    {
        // A text first row followed by number rows is read as a header. Values such as "1.234,50",
        // with a dot for thousands and a comma for decimals, give the culture "pt".
        var semicolonPt = CsvCultureDetector.GetProperties(new[] { "name;value", "a;1.234,50", "b;2,00" });
        // A leading "sep=," line sets the delimiter. With decimal points such as "1.5", the
        // culture is "en" and no header is detected.
        var separatorEn = CsvCultureDetector.GetProperties(new List<string> { "sep=,", "1.5,x", "2.5,y" });

        Assert.Equal(("delimited", "true", "\"", ";", "pt"), (semicolonPt["Format"], semicolonPt["Header"], semicolonPt["TextQualifier"], semicolonPt["ColumnDelimiter"], semicolonPt["Culture"]));
        Assert.Equal(("false", ",", "en"), (separatorEn["Header"], separatorEn["ColumnDelimiter"], separatorEn["Culture"]));
        // The semicolon inside the quoted field is not counted, so the comma wins as delimiter.
        Assert.Equal(",", CsvCultureDetector.GetProperties(new[] { "\"a;b\",c,d" })["ColumnDelimiter"]);
        // A "sep=;" line on its own is enough to fix the delimiter.
        Assert.Equal(";", CsvCultureDetector.GetProperties(new[] { "sep=;" })["ColumnDelimiter"]);
        // Empty input throws ArgumentException instead of returning defaults.
        Assert.Throws<ArgumentException>(() => CsvCultureDetector.GetProperties(Array.Empty<string>()));
    }

    [Fact]
    public void X2_CompressorServiceDecompressesGzipToText()
    {
        using var compressed = new MemoryStream();
        // The gzip stream is disposed before compressed.ToArray so its final block is written.
        using (var gzip = new GZipStream(compressed, CompressionMode.Compress))
            gzip.Write(Encoding.UTF8.GetBytes("Olá, gateway"));
        ICompressorService service = new CompressorService();

        // The non-ASCII "á" proves the bytes are decoded as UTF-8.
        Assert.Equal("Olá, gateway", service.DecompressToUTF8(compressed.ToArray()));
        Assert.Equal(Encoding.UTF8.GetBytes("Olá, gateway"), new CompressorService().Decompress(compressed.ToArray()));
    }

    [Fact]
    public void X3_DictionaryAddUniqueAndGetOrCreateKeepTheFirstValue()
    {
        var dictionary = new Dictionary<string, string>();
        dictionary.AddUnique("a", "first");
        // The second AddUnique for "a" is ignored, and the first value stays.
        dictionary.AddUnique("a", "second");
        var calls = 0;

        Assert.Equal("first", dictionary["a"]);
        // The factory runs only for a missing key, and its result is stored, so the next call
        // returns "made" without calling it.
        Assert.Equal("made", dictionary.GetOrCreate("b", () => { calls++; return "made"; }));
        Assert.Equal("made", dictionary.GetOrCreate("b", () => { calls++; return "again"; }));
        Assert.Equal(1, calls);
        // A throwing factory leaves no entry behind, so "c" can still be created next.
        Assert.Throws<InvalidOperationException>(() => dictionary.GetOrCreate("c", () => throw new InvalidOperationException()));
        Assert.Equal("made", dictionary.GetOrCreate("c", () => "made"));
        // On a null dictionary, GetOrCreate returns null instead of the factory's value.
        Assert.Null(((Dictionary<string, string>)null).GetOrCreate("c", () => "never"));
    }

    private enum Sample { [Display(Name = "Shown name")] Named, Plain }

    [Fact]
    public void X4_EnumDisplayNameFallsBackToTheName()
    {
        Assert.Equal("Shown name", Sample.Named.DisplayName());
        // A member without a Display name falls back to its enum name.
        Assert.Equal("Plain", Sample.Plain.DisplayName());
    }
}
