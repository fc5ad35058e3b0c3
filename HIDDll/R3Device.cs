/*
 * Connects to an HID device and turns its reports into string events, and strings back into
 * reports. Each received report of exactly three bytes has its second and third bytes joined as
 * "a-b", passed through HIDDataClass.GetReceivedValue, and raised through R3DataReceived only when
 * the result is non-empty. SendToDev translates a string with HIDDataClass.GetSentValue and writes
 * its space-separated hex tokens as a five-byte report. If opening the device throws, device stays
 * null, so no data arrives and SendToDev returns 0.
 */
using System;



using System.Diagnostics;



namespace HIDDll

{
    public class R3Device

    {

        public event EventHandler<WirelessDataEvent> R3DataReceived;



        private HIDDevice device = null;



        /// <summary>
        /// One instance is reused for every event, so a handler that keeps it sees Data replaced by
        /// the next event.
        /// </summary>
        private WirelessDataEvent eventArgs = new WirelessDataEvent();



        #region Constructor/Destructor



        public R3Device()

        {

            try

            {

                device = new HIDDevice(3, 4097, 0, true);

                device.dataReceived += new HIDDevice.dataReceivedEvent(device_dataReceived);

            }

            catch (Exception ex)

            {

                Debug.WriteLine("Device Not Connected");

            }

        }



        private void device_dataReceived(byte[] message)

        {

            string data = "";



            if (message != null && message.Length == 3)

            {

                // Bytes are written in decimal; a report {x, 12, 5} gives "12-5", and the first
                // byte is ignored.
                data = Convert.ToString(message[1]) + "-" + Convert.ToString(message[2]);

                data = HIDDataClass.GetReceivedValue(data);

                if (!String.IsNullOrEmpty(data))

                    RaiseWirelessDataEvent(data);

            }

        }

        private void RaiseWirelessDataEvent(string val)

        {

            // Copying to a local means a handler removed after the null check cannot make the call
            // fail.
            EventHandler<WirelessDataEvent> handler = R3DataReceived;

            eventArgs.Data = val;

            if (handler != null)

            {

                handler(this, eventArgs);

            }

        }

        ~R3Device()

        {

            if (device != null)

                device.close();

        }

        #endregion Constructor/Destructor



        #region Public Functions



        public int SendToDev(string data)

        {

            if (device != null)

            {

                int resultStatus = 0;

                data = HIDDataClass.GetSentValue(data);

                if (!String.IsNullOrEmpty(data))

                {

                    byte[] dataSend = new byte[5];

                    // For example, "0A 1F" fills bytes 0x0A and 0x1F, and the remaining three
                    // bytes stay zero.
                    string[] result = data.Split(" ".ToCharArray());

                    for (int j = 0; j < result.Length; j++)

                    {

                        dataSend[j] = Convert.ToByte(Int32.Parse(result[j], System.Globalization.NumberStyles.HexNumber));

                    }

                    device.write(dataSend);

                    resultStatus = 1;

                }

                // The result is 1 after a write, and 0 when the translated string is empty.
                return resultStatus;

            }

            else return 0;

        }

        #endregion Public functions



    }

}
