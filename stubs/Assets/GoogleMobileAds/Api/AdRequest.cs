// Stand-in for the Google Mobile Ads SDK's AdRequest and its Builder (targeting is not used here).
namespace GoogleMobileAds.Api
{
    using System;

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        private AdRequest()
        {
        }

        public class Builder
        {
            /// <summary>
            /// Each builder method here ignores its argument and returns the builder, whereas the
            /// real SDK keeps these settings in the request it builds.
            /// </summary>
            public Builder AddTestDevice(string deviceId)
            {
                return this;
            }

            public Builder AddKeyword(string keyword)
            {
                return this;
            }

            public Builder SetGender(Gender gender)
            {
                return this;
            }

            public Builder SetBirthday(DateTime birthday)
            {
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
