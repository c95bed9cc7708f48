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
            string[] alternatives = msg.Split('|');
            return alternatives[Random.Shared.Next(alternatives.Length)];
        }
    }
}
