using System;

namespace GmaeMsg
{
    public class RandMsg
    {
        /// <summary>
        /// One of the message's '|'-separated alternatives, picked at random.
        /// </summary>
        public static string GetMsg(string msg)
        {
            string[] arr = msg.Split('|');
            return arr[Random.Shared.Next(arr.Length)];
        }
    }
}
