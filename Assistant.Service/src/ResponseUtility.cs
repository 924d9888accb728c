/*
 * Builds reply frame lists in which frame 0 is a one-byte status, 1 for error and 0 for success.
 * The message replies add frame 1, which holds the message text encoded into exactly 200 bytes.
 * The list overload instead appends caller-supplied frames after the status frame.
 */
using Assistant.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Assistant.Service
{
    public class ResponseUtility
    {

        public static List<DataModel> GetErrorResponse(string errorMsg)
        {
            var datalst = new List<DataModel>();
            List<byte> list = new List<byte>();
            list.AddRange(new byte[1] { 1 });
            datalst.Add(new DataModel() { Index = 0, Data = list.ToArray(), Length = list.Count });

            list = new List<byte>();
            list.AddRange(StringToByteArray(errorMsg, 200));
            datalst.Add(new DataModel() { Index = 1, Data = list.ToArray(), Length = list.Count });

            return datalst;

        }
        /// <summary>
        /// The string is encoded with Encoding.Default and then fitted to exactly byteSize bytes.
        /// Longer input is cut off, and shorter input is padded with zero bytes.
        /// </summary>
        public static byte[] StringToByteArray(string info, int byteSize)
        {
            byte[] temp0 = Encoding.Default.GetBytes(info);
            byte[] temp = new byte[byteSize];
            for (int i = 0; i < temp.Length; i++)
            {
                // With byteSize 200, a 250-byte encoding keeps bytes 0 to 199. This can split a
                // multi-byte character at the boundary.
                if (temp0.Length >= temp.Length)
                {
                    temp[i] = temp0[i];
                }
                else
                {
                    // With byteSize 200, "OK" copies 2 bytes and fills the remaining 198 with
                    // 0x00.
                    if (i < temp0.Length)
                    {
                        temp[i] = temp0[i];
                    }
                    else
                    {
                        temp[i] = 0x00;
                    }
                }
            }
            return temp;
        }
       

        public static List<DataModel> GetSuccessResponse(string msg)
        {
            var datalst = new List<DataModel>();
            List<byte> list = new List<byte>();
            list.AddRange(new byte[1] { 0 });
            datalst.Add(new DataModel() { Index = 0, Data = list.ToArray(), Length = list.Count });

            list = new List<byte>();
            list.AddRange(StringToByteArray(msg, 200));
            datalst.Add(new DataModel() { Index = 1, Data = list.ToArray(), Length = list.Count });

            return datalst;
        }

        public static List<DataModel> GetSuccessResponse(List<DataModel> data)
        {
            var framelist = new List<DataModel>();
            List<byte> list = new List<byte>();
            list.AddRange(new byte[1] { 0 });
            framelist.Add(new DataModel() { Index = 0, Data = list.ToArray(), Length = list.Count });
            // The caller's frames are added as they are, with their Index values unchanged.
            foreach (var d in data)
            {
                framelist.Add(d);
            }

            return framelist;
        }
    }
}
