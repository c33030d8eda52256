/*
 * Checks how NodeData turns a heartbeat text of name, bootloader version and firmware version into
 * firmware strings, and compares them with the model table's latest version. It also checks when a
 * gauge or dongle is offered an update, and how the eight-byte peak recall fields are shown as
 * text in the gauge's unit. The nodes are built directly, with no packets involved. The status
 * check runs with the node set as DataController.SelectedNode, so the tests share app state with
 * the other classes in the "App state" collection.
 */
using System;
using BrariNix;
using Xunit;

namespace EvtaLix.Tests
{
    // NodeData: firmware strings from the heartbeat text, update availability, peak recall text.
    [Collection("App state")]
    public class NodeDataTests
    {
        static readonly byte[] Address = { 0, 0, 0, 0, 1, 2 };

        static byte[] BigEndian(float value)
        {
            byte[] b = BitConverter.GetBytes(value);
            // BitConverter gives the float's bytes in host order; taking them from index 3 down
            // gives big-endian order on a little-endian host. Four zero bytes then fill out the
            // eight-byte peak recall field.
            return new byte[] { b[3], b[2], b[1], b[0], 0, 0, 0, 0 };
        }

        [Fact]
        public void GaugeFirmwareStrings_ComeFromTheHeartbeatText_AndTheModelTable()
        {
            // The text is split at commas and the trailing NULs are dropped, so "1.05" comes
            // through without padding. The latest version is looked up by the model "9140-T".
            var gauge = new NodeData(NODE_TYPE.DISPLAY_GAUGE, Address, "9140-T", "", "FW0641,1.02,1.05\0\0\0");
            Assert.Equal("FW0641", gauge.FirmwareName);
            Assert.Equal("1.02", gauge.BootloaderFirmwareVersion);
            Assert.Equal("1.05", gauge.FirmwareVersion);
            Assert.Equal("1.06", gauge.LatestFirmwareVersion);

            // A model missing from the table still gets its firmware name from the text, but the
            // latest version is null.
            var unknown = new NodeData(NODE_TYPE.DISPLAY_GAUGE, Address, "9999-X", "", "FW0999,2.00,2.01\0");
            Assert.Equal("FW0999", unknown.FirmwareName);
            Assert.Null(unknown.LatestFirmwareVersion);
        }

        [Fact]
        public void GaugeUpdate_IsOfferedWhenConnectedAndOlder_OrOnABootloaderError()
        {
            // Connected, and 1.05 is older than the table's 1.06, so an update is offered.
            var older = new NodeData(NODE_TYPE.DISPLAY_GAUGE, Address, "9140-T", "", "FW0641,1.02,1.05\0") { connected = true };
            Assert.True(older.FirmwareUpdateAvailable);

            // The version equals the latest, so only the status can make an update available here;
            // the status change below is read with this node selected.
            var current = new NodeData(NODE_TYPE.DISPLAY_GAUGE, Address, "9140-T", "", "FW0641,1.02,1.06\0") { connected = true, status = 1 };
            DataController.SelectedNode = current;
            Assert.False(current.FirmwareUpdateAvailable);
            current.status = 2; // "Firmware CRC Error"
            Assert.True(current.FirmwareUpdateAvailable);
        }

        [Fact]
        public void DongleUpdate_IsOfferedWhenItsVersionIsNotTheEmbeddedImages()
        {
            // With only the model given, the version stays an empty string and still counts as
            // needing an update.
            var recovery = new NodeData(1, Address, "9110"); // Recovery Mode's dongle: no version known
            Assert.Equal("", recovery.FirmwareVersion);
            Assert.True(recovery.FirmwareUpdateAvailable);
            // "v1.11" arrives with trailing NULs, which are dropped before the comparison.
            var current = new NodeData(1, Address, "9110", "", "v1.11\0\0");
            Assert.Equal("v1.11", current.FirmwareVersion);
            Assert.False(current.FirmwareUpdateAvailable);
        }

        [Fact]
        public void PeakRecall_IsShownInTheGaugesUnit_BoostVacuumBelowZeroInInHg()
        {
            // 12.34 is shown with one decimal as "12.3 psi".
            var boost = new NodeData(NODE_TYPE.DISPLAY_GAUGE, Address, "9160-T") { peakRecallMax = BigEndian(12.34f) };
            Assert.Equal("12.3 psi", boost.getPeakRecallMax_str());
            // For this model the stored values are not shown as they are. A min of 10 reads as
            // "-9.6 inHg", below zero, and a max of 20 as "5.3 psi".
            var boostVacuum = new NodeData(NODE_TYPE.DISPLAY_GAUGE, Address, "9159-T") { peakRecallMin = BigEndian(10f), peakRecallMax = BigEndian(20f) };
            Assert.Equal("-9.6 inHg", boostVacuum.getPeakRecallMin_str());
            Assert.Equal("5.3 psi", boostVacuum.getPeakRecallMax_str());
        }
    }
}
