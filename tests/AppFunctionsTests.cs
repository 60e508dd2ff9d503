/*
 * Checks that ToEnum matches exact, case-sensitive names only, so "kr", "2" and "" all give the
 * fallback; the assembly's tests also run one at a time, since they share the working folder and
 * static settings.
 */
using AlteVik;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AppFunctionsTests
{
    [Fact]
    public void ToEnum_MatchesNamesOnly()
    {
        Assert.Equal(AppCountryCodeName.KR, "KR".ToEnum(AppCountryCodeName.AutoDetect));
        Assert.Equal(AppCountryCodeName.AutoDetect, "kr".ToEnum(AppCountryCodeName.AutoDetect));
        Assert.Equal(AppCountryCodeName.UN, "2".ToEnum(AppCountryCodeName.UN));
        Assert.Equal(AppCountryCodeName.UN, "".ToEnum(AppCountryCodeName.UN));
    }
}
