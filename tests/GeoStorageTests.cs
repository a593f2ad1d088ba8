/*
 * Tests for GeoStorage. A shared helper builds a storage of two regions, two categories and two
 * series. Each test then sets cells and checks reads, sums, extremes, later growth of the
 * structure, and the exceptions raised for unknown ids or a purged structure.
 */
using System;
using Com.MelvoLor.GeoStorage;
using Xunit;

namespace EasyChart3DGeo.Tests
{
    public class GeoStorageTests
    {
        private static GeoStorage TwoRegions()
        {
            GeoStorage storage = new GeoStorage();
            storage.AddRegion("N", "North");
            storage.AddRegion("S", "South");
            storage.AddCategory("c1", "Jan");
            storage.AddCategory("c2", "Feb");
            storage.AddSeries("s1", "Iron");
            storage.AddSeries("s2", "Zinc");
            return storage;
        }

        [Fact]
        public void SetGetAndSumsFollowTheCells()
        {
            GeoStorage storage = TwoRegions();
            storage.Set("N", "c1", "s1", 1.5f);
            storage.Set("N", "c2", "s1", 2f);
            storage.Set("N", "c1", "s2", 4f);
            storage.Set("S", "c2", "s2", 8f);

            Assert.Equal(2f, storage.Get("N", "c2", "s1"));
            // N holds 1.5 + 2 + 4 = 7.5. Limited to series s1 that is 1.5 + 2 = 3.5, and limited
            // to category c1 it is 1.5 + 4 = 5.5. The total adds S's 8 to give 15.5.
            Assert.Equal(7.5f, storage.SumValue("N"));
            Assert.Equal(3.5f, storage.SumValue("N", "s1"));
            Assert.Equal(5.5f, storage.SumValueByCategory("N", "c1"));
            Assert.Equal(15.5f, storage.SumValue());
            Assert.Equal(8f, storage.MaximumValue());
            // The minimum is 0 although every set value is positive, so the cells left unset count
            // as zero.
            Assert.Equal(0f, storage.MinimumValue());
        }

        [Fact]
        public void ACategoryAddedLaterKeepsTheValuesAlreadySet()
        {
            GeoStorage storage = TwoRegions();
            storage.Set("S", "c2", "s2", 3f);
            storage.AddCategory("c3", "Mar");
            storage.AddSeries("s3", "Lead");
            storage.Set("S", "c3", "s3", 1f);

            Assert.Equal(3f, storage.Get("S", "c2", "s2"));
            // 3 + 1 = 4 shows that the new category and series widen the storage without losing
            // S's earlier cell.
            Assert.Equal(4f, storage.SumValue("S"));
        }

        [Fact]
        public void UnknownIdsAndAnEmptyStructureAreRefused()
        {
            GeoStorage storage = TwoRegions();
            // Region "X" was never added, so Set throws a plain Exception carrying this message.
            Assert.Equal("Mapping from ID (string) to INDEX (int) not possible",
                Assert.Throws<Exception>(() => storage.Set("X", "c1", "s1", 1)).Message);
            Assert.Equal("Mapping from seriesID (string) to seriesINDEX (int) not possible",
                Assert.Throws<Exception>(() => storage.SumValue("N", "none")).Message);

            storage.PurgeStructure();
            Assert.Equal("There are no category defined in GeoStorage",
                Assert.Throws<Exception>(() => storage.SumValue("N")).Message);
            Assert.Equal("", storage.FetchCategoryNameAtGivenIndexPosition(0));
            // Region keys remain readable after the purge, since only category sums are refused.
            Assert.Equal("S", storage.FetchRegionKeyAtGivenIndexPosition(1));
        }
    }
}
