/*
 * Test double for the network client: IsSessionValid always returns true, and Login succeeds at
 * once with zero or empty values. Setting ShowTermsAndConditions diverts only the next Login,
 * which stores a privacy policy stamped with the current time and fires onPrivacyPolicyError with
 * the original arguments.
 */
using EVTELIX.Network.Thrift.Model;
using System;

class MockClient : EVTELIX.Network.Client {
    [Inject]
    EVTELIX.Settings settings;

    public bool ShowTermsAndConditions = false;

    public override bool IsSessionValid( long userId ) {
        return true;
    }

    public override void Login( LoginRequest request, Action<long, byte[], bool, string> onSuccess, Action<Exception> onFailure, Action<LoginRequest,Action<long, byte[], bool, string>,Action<Exception>> onPrivacyPolicyError ) {
      if(ShowTermsAndConditions) {
        ShowTermsAndConditions = false;
        settings.PrivacyPolicy = new PrivacyPolicy { Timestamp = DateUtils.ToUnixTimestamp(DateTime.Now) };
        onPrivacyPolicyError.Fire(request, onSuccess, onFailure);
      }
      else {
        onSuccess.Fire(0, new byte[0], false, string.Empty);
      }
    }

}
