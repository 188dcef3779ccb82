using System.Linq;
using BelreTro.Core;
using Xunit;

namespace BelreTro.Tests
{
    // The suburb list is static, so the rows are added once for every test class here.
    static class SuburbData
    {
        static SuburbData()
        {
            Suburb.Add("Ascot", "4007", "QLD", "Brisbane");
            Suburb.Add("Ascot", "6104", "WA", "Perth");
            Suburb.Add("Paddington", "2021", "NSW", "Sydney");
            Suburb.Add("Riverbend", "4301", "QLD", "Ipswich");
            Suburb.Add("Riverbend", "4302", "QLD", "Ipswich");
        }

        public static void Load()
        {
        }
    }

    public class PredictStateTests
    {
        public PredictStateTests()
        {
            SuburbData.Load();
        }

        [Fact]
        public void KeepsTheGivenStateWhenTheSuburbIsInIt()
        {
            Assert.Equal("WA", Suburb.PredictState("Ascot", "WA"));
        }

        [Fact]
        public void GivesTheStateThatHasTheSuburbOtherwise()
        {
            Assert.Equal("NSW", Suburb.PredictState("Paddington", "QLD"));
        }

        [Fact]
        public void GivesNullForAnUnknownSuburb()
        {
            Assert.Null(Suburb.PredictState("Nowhere", "QLD"));
        }

        [Fact]
        public void IgnoresCaseAndSpaces()
        {
            Assert.Equal("WA", Suburb.PredictState(" ascot ", "wa"));
        }
    }

    public class PredictPostcodeTests
    {
        public PredictPostcodeTests()
        {
            SuburbData.Load();
        }

        [Fact]
        public void GivesThePostcodeOfTheSuburbInThatState()
        {
            Assert.Equal("6104", Suburb.PredictPostcode("Ascot", "WA", ""));
        }

        [Fact]
        public void KeepsACurrentPostcodeThatBelongsToTheSuburb()
        {
            Assert.Equal("4302", Suburb.PredictPostcode("Riverbend", "QLD", "4302"));
        }

        [Fact]
        public void ReplacesACurrentPostcodeThatDoesNotBelong()
        {
            Assert.Equal("4301", Suburb.PredictPostcode("Riverbend", "QLD", "4000"));
        }

        [Fact]
        public void GivesNullWhenTheStateDoesNotHaveTheSuburb()
        {
            Assert.Null(Suburb.PredictPostcode("Paddington", "QLD", "4064"));
        }
    }

    public class SuburbListTests
    {
        public SuburbListTests()
        {
            SuburbData.Load();
        }

        [Fact]
        public void AStateListHoldsOnlyThatStatesSuburbs()
        {
            var list = Suburb.LoadStringCollection("NSW");
            Assert.Contains("Paddington", list.Cast<string>());
            Assert.DoesNotContain("Riverbend", list.Cast<string>());
        }

        [Fact]
        public void TheFullListHoldsEachNameOnce()
        {
            var list = Suburb.LoadStringCollection();
            Assert.Single(list.Cast<string>(), name => name == "Ascot");
            Assert.Contains("Paddington", list.Cast<string>());
        }
    }
}
