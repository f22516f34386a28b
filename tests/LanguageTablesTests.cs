/*
 * Checks ResourceLocalizer.TranslateKeys over two key sets and several languages, and its
 * ErrNotFound flag. Each test makes its own localizer, because once a missing key sets
 * ErrNotFound, the flag stays set for later calls on the same instance.
 */
using Velvevia;
using Xunit;

public class LanguageTablesTests
{
    [Theory]
    [InlineData("Multi.Language.App", "en", "Save", "Cancel")]
    [InlineData("Multi.Language.App", "ar", "حفظ", "إلغاء")]
    [InlineData("Multi.Language.App.Free", "en", "Save", "Cancel")]
    [InlineData("Multi.Language.App.Free", "ar", "حفظ", "إلغاء")]
    public void TranslatesKeysOfBothSetsInBothLanguages(string set, string lang, string save, string cancel)
    {
        var localizer = new ResourceLocalizer();
        string[] keys = { "btn_save", "btn_cancel" };
        // TranslateKeys writes the translations back into the array it was given and returns that
        // same array, which Assert.Same checks.
        string[] values = localizer.TranslateKeys(keys, set, lang, true);
        Assert.Same(keys, values);
        Assert.Equal(new[] { save, cancel }, values);
        Assert.False(localizer.ErrNotFound);
    }

    [Theory]
    [InlineData("Multi.Language.App")]
    [InlineData("Multi.Language.App.Free")]
    public void OtherLanguageFallsBackToArabicTableAndMarker(string set)
    {
        var localizer = new ResourceLocalizer();
        // A language other than en or ar is read from the Arabic table, so the unknown key gives
        // the Arabic marker and not the English one.
        Assert.Equal(new[] { "نعم", "مفقود" }, localizer.TranslateKeys(new[] { "yes", "no_such_key" }, set, "fr", true));
        Assert.True(localizer.ErrNotFound);
    }

    [Fact]
    public void LowerCaseModeLowersOnlyTheKey()
    {
        var localizer = new ResourceLocalizer();
        // With the last argument false, the key is lowered before lookup, so BTN_SAVE finds
        // btn_save while the value keeps its own case. The text NULL is an ordinary key that
        // misses.
        string[] values = localizer.TranslateKeys(new[] { "BTN_SAVE", "NULL" }, "Multi.Language.App", "en", false);
        Assert.Equal(new[] { "Save", "Not Found" }, values);
        Assert.True(localizer.ErrNotFound);
        // With true, the upper-case key is looked up as it stands and misses.
        Assert.Equal(new[] { "Not Found" }, new ResourceLocalizer().TranslateKeys(new[] { "BTN_SAVE" }, "Multi.Language.App", "en", true));
    }

    [Fact]
    public void MissingAndNullKeysGiveTheMarkerAndSetTheFlagForGood()
    {
        var localizer = new ResourceLocalizer();
        // A null key gives the marker without throwing, and the keys after it are still
        // translated.
        Assert.Equal(new[] { "Not Found", "Save" }, localizer.TranslateKeys(new[] { null, "btn_save" }, "Multi.Language.App.Free", "en", true));
        Assert.True(localizer.ErrNotFound);
        Assert.Equal(new[] { "مفقود" }, localizer.TranslateKeys(new[] { "missing" }, "Multi.Language.App", "ar", true));
        // A later call whose keys all match does not clear the flag.
        localizer.TranslateKeys(new[] { "btn_save" }, "Multi.Language.App", "en", true);
        Assert.True(localizer.ErrNotFound);
    }

    [Fact]
    public void UnknownSetGivesNullAndLeavesKeysAndFlag()
    {
        var localizer = new ResourceLocalizer();
        string[] keys = { null };
        // An unknown set returns null without writing into the array, so the null entry stays and
        // no miss is recorded.
        Assert.Null(localizer.TranslateKeys(keys, "Other.Set", "en", true));
        Assert.Null(keys[0]);
        Assert.False(localizer.ErrNotFound);
    }
}
