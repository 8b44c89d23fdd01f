/*
 * Implements the app state client by refusing every request. The message passed to the constructor
 * goes through Misc.CheckNotNull, and each load or update call throws NotImplementedException with
 * that message without using the listener.
 */
namespace GooglePlayGames.Native
{
    using System;

    using GooglePlayGames.BasicApi;
    using GooglePlayGames.OurUtils;

    internal class UnsupportedAppStateClient : AppStateClient
    {
        private readonly string mMessage;

        internal UnsupportedAppStateClient(String message)
        {
            mMessage = Misc.CheckNotNull(message);
        }

        public void LoadState(int slot, OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }

        public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }
    }
}
