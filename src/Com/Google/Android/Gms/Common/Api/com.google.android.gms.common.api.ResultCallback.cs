namespace Com.Google.Android.Gms.Common.Api
{
    public interface ResultCallback<R>
        where R : Result
    {
        /// <summary>
        /// R is limited to Result types, so the callback can always read a status.
        /// </summary>
        void onResult(R result);
    }
}
