/*
 * Test double for the Facebook client: Login records the call and succeeds at once with the fixed
 * strings "0" and "1".
 */
namespace Mocks
{

    using System;
    using EVTELIX;

    public class MockFacebookClient : FacebookClient
    {
        public bool loginCalled = false;

        public override void Login(Action<string, string> onSuccess)
        {
            loginCalled = true;
            onSuccess("0", "1");
        }
    }
}
