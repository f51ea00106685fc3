// Stand-in for Google Play services' Com.Google.Android.Gms.Common.Api.Status (not Google's code):
// the outcome type that src/'s Result interface returns. Nothing here creates one.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }
}
