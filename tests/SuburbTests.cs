// Tests of the suburb rules that ClientTests does not reach through ClientForm.
using System.Linq;
using BelreTro.Core;
using Xunit;

namespace BelreTro.Tests
{
    /// <summary>
    /// Checks suburb predictions against a small static list that the static constructor fills
    /// before any test uses it; each test then calls Suburb's static methods directly.
    /// </summary>
    public class SuburbTests
    {
        // The suburb list is static, so the rows are added once.
        static SuburbTests()
        {
            // Ascot is added under two states, so the full-list test can check that names come
            // back only once.
            Suburb.Add("Ascot", "4007", "QLD", "Brisbane");
            Suburb.Add("Ascot", "6104", "WA", "Perth");
            Suburb.Add("Paddington", "2021", "NSW", "Sydney");
            // Riverbend has two QLD postcodes, so postcode prediction must keep the current one,
            // 4302.
            Suburb.Add("Riverbend", "4301", "QLD", "Ipswich");
            Suburb.Add("Riverbend", "4302", "QLD", "Ipswich");
        }

        [Fact]
        public void StateIsAnotherThatHasTheSuburbOrNull()
        {
            Assert.Equal("NSW", Suburb.PredictState("Paddington", "QLD"));
            Assert.Null(Suburb.PredictState("Nowhere", "QLD"));
        }

        [Fact]
        public void PostcodeKeepsACurrentOneOfTheSuburbOrIsNullOutsideItsState()
        {
            Assert.Equal("4302", Suburb.PredictPostcode("Riverbend", "QLD", "4302"));
            // Paddington is listed only under NSW, so asking within QLD gives null.
            Assert.Null(Suburb.PredictPostcode("Paddington", "QLD", "4064"));
        }

        [Fact]
        public void TheFullListHoldsEachNameOnce()
        {
            Assert.Single(Suburb.LoadStringCollection().Cast<string>(), name => name == "Ascot");
        }
    }
}
