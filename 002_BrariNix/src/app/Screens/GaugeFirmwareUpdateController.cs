/*
 * Uploads a firmware image to the currently selected gauge on a worker thread and reports progress
 * through an optional callback. The image is read from the GaugeFirmware asset folder using the
 * node's FirmwareName. It is split into 1024-byte blocks and sent as a start packet, numbered data
 * blocks and a finish packet, each waiting for an ACK or a NACK. InProgress is true while the
 * worker runs.
 */
using System;
using System.Threading.Tasks;

namespace BrariNix
{
    public static class GaugeFirmwareUpdate
    {

        static bool b_inprogress = false;

        public static bool InProgress
        {
            get
            {
                return b_inprogress;
            }
        }

        public enum STATUS
        {
            IN_PROGRESS,
            COMPLETE_SUCCESS,
            ERROR_TIMEOUT,
            ERROR_NACKED,
            ERROR_COMPLETE,
            ERROR
        }

        /// <summary>
        /// Returns at once. The flag is set inside the task, so InProgress can still read false
        /// just after this call. Any exception is reported as STATUS.ERROR with progress 0, and the
        /// flag is cleared in every case.
        /// </summary>
        public static void UpdateFirmware(Action<STATUS, double> progress_update = null)
        {

            Task.Run(() => {

                b_inprogress = true;
                try
                {
                    m_updatefirmware(progress_update);
                }
                catch (Exception)
                {
                    if (progress_update != null)
                    {
                        progress_update(STATUS.ERROR, 0);
                    }
                }
                finally
                {
                    b_inprogress = false;
                }
            });
           

        }

        static void m_updatefirmware(Action<STATUS, double> progress_update)
        {
            // Substituting an empty callback lets the rest of the method call progress_update
            // without null checks.
            if (progress_update == null)
            {
                progress_update = (status, progress) => { };
            }

            int updatetimeout = 500;
            int updateretries = 5;

            //read in the firmware file
            // use the model and configuration to determine file
            string FileName = DataController.SelectedNode.FirmwareName;
            // DataController.SelectedNode is read again for every packet, so it must keep pointing
            // at the target gauge for the whole upload.
            byte[] firmwarepayload = File_IO.FileIO.ReadAsset("GaugeFirmware/" + FileName + ".bin");
            
            uint PayloadBlockSize = 1024;
            uint filesize = (uint)firmwarepayload.Length;
            // Rounds up. For example, 2500 bytes gives (2500 + 1023) / 1024 = 3 blocks of 1024,
            // 1024 and 452 bytes. An empty file gives 0 blocks, so only the start and finish
            // packets are sent.
            uint blockcount = (filesize + PayloadBlockSize - 1) / PayloadBlockSize;
           
            //send the start packet
            PacketData data = PacketProcessor.sendAndReceiveFirmwareUpdateMsgWithTimeout(PacketFormat.createFirmwareUpgradeStartPacket(DataController.SelectedNode.address, FileName, filesize, blockcount), updatetimeout, updateretries);

          if(data is GaugeFirmwareACKPacketData)
            {
                //send each block until complete
                UInt16 index = 1;
                // Blocks are numbered from 1, so the offset of block n is (n - 1) * 1024, and the
                // last block takes only the bytes that remain.
                while (index <= blockcount)
                {
                    byte[] payload =  firmwarepayload.subarray((index-1)* (int)PayloadBlockSize, (int)Math.Min(PayloadBlockSize, filesize - (uint)(index-1) * PayloadBlockSize));
                   
                    data = PacketProcessor.sendAndReceiveFirmwareUpdateMsgWithTimeout(PacketFormat.createFirmwareUpgradeDataPacket(DataController.SelectedNode.address, index, payload), updatetimeout, updateretries);
                    if (data is GaugeFirmwareACKPacketData)
                    {
                        GaugeFirmwareACKPacketData ack_data = (GaugeFirmwareACKPacketData)data;
                        // The ACK's first two bytes are the acknowledged block number, big-endian.
                        // Progress is index / blockcount, so block 2 of 3 reports about 0.667.
                        if (((((UInt16)ack_data.ackData[0]) << 8) + ack_data.ackData[1]) == index)
                        {
                            progress_update(STATUS.IN_PROGRESS, (double)index / (double)blockcount);
                            index++; //only advance when the acknowledged block matches, otherwise resend it
                        }
                    }
                    else if(data is GaugeFirmwareNACKPacketData)
                    {
                       
                        progress_update(STATUS.ERROR_NACKED, 0);
                        return; //cancel the operation
                    }
                    else
                    {
                        progress_update(STATUS.ERROR_TIMEOUT, 0);
                        return; //cancel the operation
                    }

                }

                // when done send the finish packet and wait for the acknowledgement
                data = PacketProcessor.sendAndReceiveFirmwareUpdateMsgWithTimeout(PacketFormat.createFirmwareUpgradeFinishPacket(DataController.SelectedNode.address, FileName), updatetimeout, updateretries * 2);
                // The finish packet is given twice the usual retries. A NACK here is reported as
                // ERROR_COMPLETE rather than ERROR_NACKED, and anything other than ACK or NACK as
                // ERROR_TIMEOUT.
                if(data is GaugeFirmwareACKPacketData)
                {

                    progress_update(STATUS.COMPLETE_SUCCESS, 1);
                }
                else if( data is GaugeFirmwareNACKPacketData)
                {
                    
                    progress_update(STATUS.ERROR_COMPLETE, 0);
                    return;
                }
                else
                {
                    progress_update(STATUS.ERROR_TIMEOUT, 0);
                    return;
                }
                
            }
            else if (data is GaugeFirmwareNACKPacketData)
            {
                progress_update(STATUS.ERROR_NACKED, 0);
                return;
            }
            else
            {
                progress_update(STATUS.ERROR_TIMEOUT, 0);
                return;
            }

          
        }





    }
}
