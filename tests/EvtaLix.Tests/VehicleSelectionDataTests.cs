/*
 * Checks how VehicleSelectionData picks a module string for an ECU id and how it parses
 * comma-separated variant text into a vehicle number and VehicleIdentificationData entries.
 */
using System.Collections.Generic;
using BrariNix;
using Xunit;

namespace EvtaLix.Tests
{
    // VehicleSelectionData: the FCA module for a vehicle's ECU id and the saved vehicle_variant.bin text.
    public class VehicleSelectionDataTests
    {
        [Fact]
        public void FcaModule_IsTheNewestRevisionOfTheEcuId()
        {
            Assert.Equal("fca-pcm-2290-015", VehicleSelectionData.GetFCA_ModuleString(new VehicleIdentificationData { ECU_ID = 0x2290 }));
            Assert.Equal("fca-pcm-4101-009", VehicleSelectionData.GetFCA_ModuleString(new VehicleIdentificationData { ECU_ID = 0x4101 }));
            // An id with no known module returns null rather than throwing.
            Assert.Null(VehicleSelectionData.GetFCA_ModuleString(new VehicleIdentificationData { ECU_ID = 0x9999 }));
        }

        [Fact]
        public void VariantText_IsTheVehicleThenAddressAndIdPairs()
        {
            // The first field is the vehicle, followed by address and id pairs in decimal. The
            // trailing comma adds nothing, 2016 becomes the big-endian bytes 00 00 07 E0, and 8848
            // is 0x2290.
            List<VehicleIdentificationData> vids = VehicleSelectionData.FileStringToVIDs("7,2016,8848,2024,16641,", out uint vehicle);
            Assert.Equal(7u, vehicle);
            Assert.Equal(2, vids.Count);
            Assert.Equal(new byte[] { 0, 0, 0x07, 0xE0 }, vids[0].ECU_Address);
            Assert.Equal(0x2290u, vids[0].ECU_ID);
            Assert.Equal(new byte[] { 0, 0, 0x07, 0xE8 }, vids[1].ECU_Address);
            Assert.Equal(0x4101u, vids[1].ECU_ID);
        }

        [Fact]
        public void VariantText_DropsAPairWithoutANumericId()
        {
            // A non-numeric vehicle field reads as 0, and the pair whose id is "abc" is left out.
            List<VehicleIdentificationData> vids = VehicleSelectionData.FileStringToVIDs("x,2016,abc,2024,16641", out uint vehicle);
            Assert.Equal(0u, vehicle);
            Assert.Single(vids);
            Assert.Equal(0x4101u, vids[0].ECU_ID);
        }
    }
}
