// The operations of the ShopData proxy that IProductService needs, in the proxy's own generated form
// (one blocking call, two Async overloads and the completion callback each), plus the members the
// proxy calls but lacks.
namespace BranoZa.Droid.com.belnerix.api {
    
    public partial class ShopData {
        
        /// <summary>
        /// Blocking call for the "GetCat" operation. The attribute gives the SOAP action and the
        /// request and response namespaces. With Wrapped, Literal style, the one argument is sent
        /// as a child element named after the parameter, str, inside a wrapper element named after
        /// the operation. Renaming the parameter therefore changes the request the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCat(string str) {
            // Invoke looks up this method's metadata by the name string, so the literal must match
            // the method's own name exactly. It then serializes the argument array, sends the
            // request and blocks the calling thread until the reply arrives. Transport errors and
            // SOAP faults surface here as exceptions.
            object[] results = this.Invoke("GetCat", new object[] {
                        str});
            // The response's return value is the first element of the results array. The cast
            // passes a null string through as null and throws InvalidCastException for any other
            // type.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This overload takes no caller state. Forwarding null means the completion handler later
        /// sees a null UserState.
        /// </summary>
        public void GetCatAsync(string str) {
            this.GetCatAsync(str, null);
        }
        
        public void GetCatAsync(string str, object userState) {
            // The callback delegate is created on the first asynchronous GetCat call and then
            // reused, so every later call hands InvokeAsync the same instance.
            if ((this.GetCatOperationCompleted == null)) {
                this.GetCatOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCatOperationCompleted);
            }
            // InvokeAsync returns at once. It uses the same name lookup as the blocking call, so
            // the attributed GetCat method must stay even if only the asynchronous form is used.
            // When the call finishes, the library passes an InvokeCompletedEventArgs to the stored
            // callback.
            this.InvokeAsync("GetCat", new object[] {
                        str}, this.GetCatOperationCompleted, userState);
        }
        
        /// <summary>
        /// The library calls this when an asynchronous GetCat finishes. It turns the library's
        /// completion data into the typed arguments of GetCatCompleted.
        /// </summary>
        private void OnGetCatOperationCompleted(object arg) {
            // With no subscriber, the result and any Error are dropped silently. The check also
            // avoids invoking a null event, which would throw NullReferenceException.
            if ((this.GetCatCompleted != null)) {
                // arg is the object the library hands to the callback. The cast throws
                // InvalidCastException if anything other than InvokeCompletedEventArgs arrives.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged with this proxy
                // as sender. Handlers must check Error and Cancelled themselves before using
                // Results.
                this.GetCatCompleted(this, new GetCatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// RePay takes two strings, sent as two sibling elements, str then str2. The object array
        /// below must list them in declaration order, or the values go out under each other's
        /// names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RePay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RePay(string str, string str2) {
            object[] results = this.Invoke("RePay", new object[] {
                        str,
                        str2});
            // As with each blocking call in this class, only results[0] is read, because the reply
            // carries just the string return value.
            return ((string)(results[0]));
        }
        
        public void RePayAsync(string str, string str2) {
            // The null state passes through InvokeAsync unchanged and appears as UserState in
            // RePayCompleted.
            this.RePayAsync(str, str2, null);
        }
        
        public void RePayAsync(string str, string str2, object userState) {
            // RePayOperationCompleted stays null until the first asynchronous RePay. After that it
            // holds a delegate to OnRePayOperationCompleted for the proxy's lifetime.
            if ((this.RePayOperationCompleted == null)) {
                this.RePayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRePayOperationCompleted);
            }
            this.InvokeAsync("RePay", new object[] {
                        str,
                        str2}, this.RePayOperationCompleted, userState);
        }
        
        private void OnRePayOperationCompleted(object arg) {
            // The event is read here, when the call completes, not when it starts. A handler
            // attached while a RePay call is in flight still receives that call's result.
            if ((this.RePayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RePayCompleted(this, new RePayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetFactorsNew is a separate operation from GetFactors further down. Each name has its
        /// own SOAP action, callback field and event; the two share only their shape of two string
        /// parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFactorsNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetFactorsNew(string str, string str2) {
            // The library matches the literal "GetFactorsNew" against the method name. Changing
            // one without the other makes Invoke fail to find the method.
            object[] results = this.Invoke("GetFactorsNew", new object[] {
                        str,
                        str2});
            return ((string)(results[0]));
        }
        
        public void GetFactorsNewAsync(string str, string str2) {
            this.GetFactorsNewAsync(str, str2, null);
        }
        
        public void GetFactorsNewAsync(string str, string str2, object userState) {
            // The delegate is created here rather than up front, so a proxy that never calls
            // GetFactorsNewAsync never allocates it.
            if ((this.GetFactorsNewOperationCompleted == null)) {
                this.GetFactorsNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFactorsNewOperationCompleted);
            }
            this.InvokeAsync("GetFactorsNew", new object[] {
                        str,
                        str2}, this.GetFactorsNewOperationCompleted, userState);
        }
        
        private void OnGetFactorsNewOperationCompleted(object arg) {
            if ((this.GetFactorsNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetFactorsNewCompleted fires with this proxy as sender, so a handler attached to
                // several proxies can tell which one finished.
                this.GetFactorsNewCompleted(this, new GetFactorsNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SearchProduct takes one string. The blocking form holds the calling thread until the
        /// reply arrives, while the asynchronous overloads below return immediately and report
        /// through SearchProductCompleted.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SearchProduct", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchProduct(string str) {
            object[] results = this.Invoke("SearchProduct", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void SearchProductAsync(string str) {
            // Calls made through this overload all carry a null state. Overlapping SearchProduct
            // calls started this way cannot be told apart by UserState in the handler.
            this.SearchProductAsync(str, null);
        }
        
        public void SearchProductAsync(string str, object userState) {
            if ((this.SearchProductOperationCompleted == null)) {
                this.SearchProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchProductOperationCompleted);
            }
            // A new one-element array is built on every call, so no argument from an earlier
            // request is reused.
            this.InvokeAsync("SearchProduct", new object[] {
                        str}, this.SearchProductOperationCompleted, userState);
        }
        
        private void OnSearchProductOperationCompleted(object arg) {
            // Without a SearchProductCompleted subscriber, a failed search goes unreported because
            // the Error is never surfaced anywhere else.
            if ((this.SearchProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchProductCompleted(this, new SearchProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetSlides has the same single-string shape as SearchProduct. Only the action string, the
        /// callback field and the event tell the two apart.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSlides", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSlides(string str) {
            object[] results = this.Invoke("GetSlides", new object[] {
                        str});
            // A null return value from the reply reaches the caller as null; nothing here replaces
            // it with an empty string.
            return ((string)(results[0]));
        }
        
        public void GetSlidesAsync(string str) {
            this.GetSlidesAsync(str, null);
        }
        
        public void GetSlidesAsync(string str, object userState) {
            // Check-then-assign: the delegate is built once and kept in
            // GetSlidesOperationCompleted for later GetSlidesAsync calls.
            if ((this.GetSlidesOperationCompleted == null)) {
                this.GetSlidesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSlidesOperationCompleted);
            }
            this.InvokeAsync("GetSlides", new object[] {
                        str}, this.GetSlidesOperationCompleted, userState);
        }
        
        private void OnGetSlidesOperationCompleted(object arg) {
            if ((this.GetSlidesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The completion data is rewrapped in GetSlidesCompletedEventArgs so handlers get
                // a type specific to this operation instead of the library's general arguments.
                this.GetSlidesCompleted(this, new GetSlidesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetMessages takes a single string. Its blocking and asynchronous forms send the same
        /// request and differ only in how the result reaches the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMessages", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMessages(string str) {
            object[] results = this.Invoke("GetMessages", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetMessagesAsync(string str) {
            // This overload lets callers skip the state object; the two-argument overload does the
            // work.
            this.GetMessagesAsync(str, null);
        }
        
        public void GetMessagesAsync(string str, object userState) {
            if ((this.GetMessagesOperationCompleted == null)) {
                this.GetMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMessagesOperationCompleted);
            }
            // userState is not part of the request. It is kept with the pending call and handed
            // back in the completion arguments.
            this.InvokeAsync("GetMessages", new object[] {
                        str}, this.GetMessagesOperationCompleted, userState);
        }
        
        private void OnGetMessagesOperationCompleted(object arg) {
            if ((this.GetMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four values come straight from the library's arguments, so an error or
                // cancellation reported there reaches GetMessagesCompleted unchanged.
                this.GetMessagesCompleted(this, new GetMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetStates has no parameters. The wrapper element is sent with no children, and the reply
        /// still yields the string at results[0].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStates", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetStates() {
            // The zero-length array matches the method's empty parameter list. The array length
            // must always equal the number of declared parameters.
            object[] results = this.Invoke("GetStates", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetStatesAsync() {
            // With no arguments to forward, this overload passes on only the null state.
            this.GetStatesAsync(null);
        }
        
        public void GetStatesAsync(object userState) {
            if ((this.GetStatesOperationCompleted == null)) {
                this.GetStatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatesOperationCompleted);
            }
            // The asynchronous form uses the same zero-length argument array, plus the shared
            // callback and the caller's state.
            this.InvokeAsync("GetStates", new object[0], this.GetStatesOperationCompleted, userState);
        }
        
        private void OnGetStatesOperationCompleted(object arg) {
            if ((this.GetStatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A GetStatesCompleted handler receives no echo of request arguments, since there
                // are none; UserState is the only per-call value it can use to match a call.
                this.GetStatesCompleted(this, new GetStatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The second parameter is an int despite its name, so it is serialized as an integer
        /// element. For example, GetCities("a", 12) sends str with text a and str2 with 12. Callers
        /// holding a numeric string must parse it before calling.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCities", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCities(string str, int str2) {
            // str2 is boxed into the object array. Its position after str must match the
            // declaration for the server to receive the values under the right names.
            object[] results = this.Invoke("GetCities", new object[] {
                        str,
                        str2});
            return ((string)(results[0]));
        }
        
        public void GetCitiesAsync(string str, int str2) {
            // The int type is kept through the overload chain, so GetCitiesAsync(x, 3) needs no
            // conversion on the caller's side.
            this.GetCitiesAsync(str, str2, null);
        }
        
        public void GetCitiesAsync(string str, int str2, object userState) {
            if ((this.GetCitiesOperationCompleted == null)) {
                this.GetCitiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCitiesOperationCompleted);
            }
            // The asynchronous form sends the same two-element array, with str first and the boxed
            // int second.
            this.InvokeAsync("GetCities", new object[] {
                        str,
                        str2}, this.GetCitiesOperationCompleted, userState);
        }
        
        private void OnGetCitiesOperationCompleted(object arg) {
            if ((this.GetCitiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetCitiesCompleted receives the raw string reply in Results; any parsing of it
                // is left to the handler.
                this.GetCitiesCompleted(this, new GetCitiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// ProductPayCallBack takes two strings, sent as str then str2. It follows the same pattern
        /// as RePay and ShopPay, but this proxy does not link them; each has its own action and
        /// event.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProductPayCallBack", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProductPayCallBack(string str, string str2) {
            object[] results = this.Invoke("ProductPayCallBack", new object[] {
                        str,
                        str2});
            // If the reply's return element is empty or absent, the value read here may be null,
            // so callers should not assume a non-null string.
            return ((string)(results[0]));
        }
        
        public void ProductPayCallBackAsync(string str, string str2) {
            this.ProductPayCallBackAsync(str, str2, null);
        }
        
        public void ProductPayCallBackAsync(string str, string str2, object userState) {
            // The callback for this operation is created on first use only and then reused.
            if ((this.ProductPayCallBackOperationCompleted == null)) {
                this.ProductPayCallBackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProductPayCallBackOperationCompleted);
            }
            this.InvokeAsync("ProductPayCallBack", new object[] {
                        str,
                        str2}, this.ProductPayCallBackOperationCompleted, userState);
        }
        
        private void OnProductPayCallBackOperationCompleted(object arg) {
            if ((this.ProductPayCallBackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and the caller's state are all passed to
                // ProductPayCallBackCompleted as they arrived.
                this.ProductPayCallBackCompleted(this, new ProductPayCallBackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SearchPart takes a single string. Its request differs from SearchProduct's only in the
        /// operation name and SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SearchPart", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchPart(string str) {
            object[] results = this.Invoke("SearchPart", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void SearchPartAsync(string str) {
            // This overload has no state, so the completion handler sees UserState as null.
            this.SearchPartAsync(str, null);
        }
        
        public void SearchPartAsync(string str, object userState) {
            if ((this.SearchPartOperationCompleted == null)) {
                this.SearchPartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchPartOperationCompleted);
            }
            // Each asynchronous SearchPart call passes the same callback delegate, created on the
            // first call.
            this.InvokeAsync("SearchPart", new object[] {
                        str}, this.SearchPartOperationCompleted, userState);
        }
        
        private void OnSearchPartOperationCompleted(object arg) {
            // The subscriber check happens at completion time. Removing the last handler while a
            // call is in flight means that call's result is dropped.
            if ((this.SearchPartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchPartCompleted(this, new SearchPartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// RegisterUser takes one string, sent as the str element inside the RegisterUser wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegisterUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RegisterUser(string str) {
            object[] results = this.Invoke("RegisterUser", new object[] {
                        str});
            // The string in results[0] is returned exactly as received. Any success or failure
            // codes inside it are the caller's to interpret.
            return ((string)(results[0]));
        }
        
        public void RegisterUserAsync(string str) {
            this.RegisterUserAsync(str, null);
        }
        
        public void RegisterUserAsync(string str, object userState) {
            if ((this.RegisterUserOperationCompleted == null)) {
                // The delegate is created only when RegisterUserOperationCompleted is null, so
                // repeated calls do not build new callbacks.
                this.RegisterUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterUserOperationCompleted);
            }
            this.InvokeAsync("RegisterUser", new object[] {
                        str}, this.RegisterUserOperationCompleted, userState);
        }
        
        private void OnRegisterUserOperationCompleted(object arg) {
            if ((this.RegisterUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Because the proxy is the sender, a handler can reach other members of the same
                // proxy instance through it.
                this.RegisterUserCompleted(this, new RegisterUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// UserLoginNew takes one string. It is a different action from LoginRegisterWithMobile
        /// later in the class, and the two have separate events.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserLoginNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UserLoginNew(string str) {
            // Failures from the server arrive as exceptions thrown from this line, not as a
            // special return value.
            object[] results = this.Invoke("UserLoginNew", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void UserLoginNewAsync(string str) {
            // This overload forwards a null state; the overload taking userState performs the
            // call.
            this.UserLoginNewAsync(str, null);
        }
        
        public void UserLoginNewAsync(string str, object userState) {
            if ((this.UserLoginNewOperationCompleted == null)) {
                this.UserLoginNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserLoginNewOperationCompleted);
            }
            // InvokeAsync returns before any reply. The outcome is known only when
            // OnUserLoginNewOperationCompleted runs.
            this.InvokeAsync("UserLoginNew", new object[] {
                        str}, this.UserLoginNewOperationCompleted, userState);
        }
        
        private void OnUserLoginNewOperationCompleted(object arg) {
            if ((this.UserLoginNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UserLoginNewCompleted(this, new UserLoginNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// ReSendActiveMobile takes one string, in contrast to ActiveMobile below, which takes two.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReSendActiveMobile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ReSendActiveMobile(string str) {
            object[] results = this.Invoke("ReSendActiveMobile", new object[] {
                        str});
            // The cast works only because the reply's return value is a string; a different return
            // type on the service side would throw InvalidCastException here.
            return ((string)(results[0]));
        }
        
        public void ReSendActiveMobileAsync(string str) {
            this.ReSendActiveMobileAsync(str, null);
        }
        
        public void ReSendActiveMobileAsync(string str, object userState) {
            if ((this.ReSendActiveMobileOperationCompleted == null)) {
                // The stored delegate points at OnReSendActiveMobileOperationCompleted, which
                // raises ReSendActiveMobileCompleted.
                this.ReSendActiveMobileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReSendActiveMobileOperationCompleted);
            }
            this.InvokeAsync("ReSendActiveMobile", new object[] {
                        str}, this.ReSendActiveMobileOperationCompleted, userState);
        }
        
        private void OnReSendActiveMobileOperationCompleted(object arg) {
            if ((this.ReSendActiveMobileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments carry the result, the error, the cancellation flag and the
                // caller's state, in the same order as the library's own.
                this.ReSendActiveMobileCompleted(this, new ReSendActiveMobileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// ActiveMobile takes two strings in the order str, str2. Swapping the arguments at a call
        /// site sends each value under the other's element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActiveMobile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ActiveMobile(string str, string str2) {
            object[] results = this.Invoke("ActiveMobile", new object[] {
                        str,
                        str2});
            return ((string)(results[0]));
        }
        
        public void ActiveMobileAsync(string str, string str2) {
            // A null state is passed on; the three-argument overload does the rest.
            this.ActiveMobileAsync(str, str2, null);
        }
        
        public void ActiveMobileAsync(string str, string str2, object userState) {
            if ((this.ActiveMobileOperationCompleted == null)) {
                this.ActiveMobileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActiveMobileOperationCompleted);
            }
            // The asynchronous request carries the same two-element array as the blocking one, so
            // both forms reach the server with identical bodies.
            this.InvokeAsync("ActiveMobile", new object[] {
                        str,
                        str2}, this.ActiveMobileOperationCompleted, userState);
        }
        
        private void OnActiveMobileOperationCompleted(object arg) {
            if ((this.ActiveMobileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // ActiveMobileCompleted gets this proxy as sender and the typed completion
                // arguments.
                this.ActiveMobileCompleted(this, new ActiveMobileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetShopForPay takes a single string, returned as the string found in results[0].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetShopForPay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetShopForPay(string str) {
            object[] results = this.Invoke("GetShopForPay", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetShopForPayAsync(string str) {
            // This overload leaves the state null, so UserState cannot correlate overlapping calls
            // made through it.
            this.GetShopForPayAsync(str, null);
        }
        
        public void GetShopForPayAsync(string str, object userState) {
            if ((this.GetShopForPayOperationCompleted == null)) {
                this.GetShopForPayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetShopForPayOperationCompleted);
            }
            // The one-element argument array is built fresh for each GetShopForPay request.
            this.InvokeAsync("GetShopForPay", new object[] {
                        str}, this.GetShopForPayOperationCompleted, userState);
        }
        
        private void OnGetShopForPayOperationCompleted(object arg) {
            // Without a GetShopForPayCompleted subscriber, the completion is consumed here and
            // nothing else sees it.
            if ((this.GetShopForPayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetShopForPayCompleted(this, new GetShopForPayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// ShopPay takes two strings in declaration order. The blocking call returns only after the
        /// server replies or an exception is thrown.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ShopPay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ShopPay(string str, string str2) {
            object[] results = this.Invoke("ShopPay", new object[] {
                        str,
                        str2});
            return ((string)(results[0]));
        }
        
        public void ShopPayAsync(string str, string str2) {
            // The null state passes straight through to the four-argument form.
            this.ShopPayAsync(str, str2, null);
        }
        
        public void ShopPayAsync(string str, string str2, object userState) {
            if ((this.ShopPayOperationCompleted == null)) {
                this.ShopPayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnShopPayOperationCompleted);
            }
            // Two elements, str then str2, go to InvokeAsync along with the stored callback and
            // the caller's state.
            this.InvokeAsync("ShopPay", new object[] {
                        str,
                        str2}, this.ShopPayOperationCompleted, userState);
        }
        
        private void OnShopPayOperationCompleted(object arg) {
            if ((this.ShopPayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The completion is rewrapped as ShopPayCompletedEventArgs before the event is
                // raised.
                this.ShopPayCompleted(this, new ShopPayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AddShop takes three strings, sent as str, str2 and str3 in that order inside the AddShop
        /// wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddShop", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddShop(string str, string str2, string str3) {
            // The three values must stay in this order. The serializer pairs array positions with
            // the declared parameters, not with argument values.
            object[] results = this.Invoke("AddShop", new object[] {
                        str,
                        str2,
                        str3});
            return ((string)(results[0]));
        }
        
        public void AddShopAsync(string str, string str2, string str3) {
            // The three strings are forwarded with a null state.
            this.AddShopAsync(str, str2, str3, null);
        }
        
        public void AddShopAsync(string str, string str2, string str3, object userState) {
            if ((this.AddShopOperationCompleted == null)) {
                this.AddShopOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddShopOperationCompleted);
            }
            // The asynchronous form sends the same three-element array; its callback is the lazily
            // created AddShopOperationCompleted.
            this.InvokeAsync("AddShop", new object[] {
                        str,
                        str2,
                        str3}, this.AddShopOperationCompleted, userState);
        }
        
        private void OnAddShopOperationCompleted(object arg) {
            if ((this.AddShopCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AddShopCompleted receives the library's Results array unchanged, so the reply
                // string sits at its first position as it does for the blocking call.
                this.AddShopCompleted(this, new AddShopCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// MyShops takes one string and returns the reply string unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MyShops", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string MyShops(string str) {
            object[] results = this.Invoke("MyShops", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void MyShopsAsync(string str) {
            // This overload exists so callers can omit the state; it passes null.
            this.MyShopsAsync(str, null);
        }
        
        public void MyShopsAsync(string str, object userState) {
            if ((this.MyShopsOperationCompleted == null)) {
                this.MyShopsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMyShopsOperationCompleted);
            }
            // The request is identical to the blocking MyShops request; only delivery of the
            // result differs.
            this.InvokeAsync("MyShops", new object[] {
                        str}, this.MyShopsOperationCompleted, userState);
        }
        
        private void OnMyShopsOperationCompleted(object arg) {
            if ((this.MyShopsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler sees this proxy as sender and the typed MyShopsCompletedEventArgs.
                this.MyShopsCompleted(this, new MyShopsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// EditShop has the same three-string shape as AddShop but its own operation name and
        /// action, so the server routes the two separately.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditShop", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EditShop(string str, string str2, string str3) {
            object[] results = this.Invoke("EditShop", new object[] {
                        str,
                        str2,
                        str3});
            // The reply string is returned unchanged; no check of its contents happens in the
            // proxy.
            return ((string)(results[0]));
        }
        
        public void EditShopAsync(string str, string str2, string str3) {
            this.EditShopAsync(str, str2, str3, null);
        }
        
        public void EditShopAsync(string str, string str2, string str3, object userState) {
            // The callback for EditShop is created once per proxy instance and kept in
            // EditShopOperationCompleted.
            if ((this.EditShopOperationCompleted == null)) {
                this.EditShopOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditShopOperationCompleted);
            }
            // Three elements, str, str2 and str3, are sent in declaration order together with the
            // caller's state.
            this.InvokeAsync("EditShop", new object[] {
                        str,
                        str2,
                        str3}, this.EditShopOperationCompleted, userState);
        }
        
        private void OnEditShopOperationCompleted(object arg) {
            if ((this.EditShopCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are copied across, so an EditShopCompleted handler must
                // check them before trusting Results.
                this.EditShopCompleted(this, new EditShopCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// IsAdviserCat takes one string. Despite the question-like name, the reply is returned as
        /// a string, not a bool; any parsing is up to the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsAdviserCat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string IsAdviserCat(string str) {
            object[] results = this.Invoke("IsAdviserCat", new object[] {
                        str});
            // A reply that cannot be cast to string throws InvalidCastException here.
            return ((string)(results[0]));
        }
        
        public void IsAdviserCatAsync(string str) {
            // A null state is forwarded to the overload that performs the call.
            this.IsAdviserCatAsync(str, null);
        }
        
        public void IsAdviserCatAsync(string str, object userState) {
            if ((this.IsAdviserCatOperationCompleted == null)) {
                this.IsAdviserCatOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsAdviserCatOperationCompleted);
            }
            // The one-element array and the stored callback are handed to InvokeAsync, which
            // returns without waiting.
            this.InvokeAsync("IsAdviserCat", new object[] {
                        str}, this.IsAdviserCatOperationCompleted, userState);
        }
        
        private void OnIsAdviserCatOperationCompleted(object arg) {
            if ((this.IsAdviserCatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // IsAdviserCatCompleted is raised with all four completion values.
                this.IsAdviserCatCompleted(this, new IsAdviserCatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetAdviser takes one string and shares its shape with GetAdviserPriority,
        /// GetAdviserQuestions and GetAdviserSearchHint, which are still separate actions.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAdviser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAdviser(string str) {
            object[] results = this.Invoke("GetAdviser", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetAdviserAsync(string str) {
            // This overload supplies a null state.
            this.GetAdviserAsync(str, null);
        }
        
        public void GetAdviserAsync(string str, object userState) {
            if ((this.GetAdviserOperationCompleted == null)) {
                this.GetAdviserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdviserOperationCompleted);
            }
            // No request is sent twice: each GetAdviserAsync call starts exactly one InvokeAsync.
            this.InvokeAsync("GetAdviser", new object[] {
                        str}, this.GetAdviserOperationCompleted, userState);
        }
        
        private void OnGetAdviserOperationCompleted(object arg) {
            if ((this.GetAdviserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetAdviserCompleted is raised only when it has subscribers, checked just before.
                this.GetAdviserCompleted(this, new GetAdviserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetAdviserPriority takes one string. Its action string differs from GetAdviser's, so the
        /// two replies come from different server methods.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAdviserPriority", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAdviserPriority(string str) {
            object[] results = this.Invoke("GetAdviserPriority", new object[] {
                        str});
            // The blocking form returns the string from results[0] or throws on failure.
            return ((string)(results[0]));
        }
        
        public void GetAdviserPriorityAsync(string str) {
            this.GetAdviserPriorityAsync(str, null);
        }
        
        public void GetAdviserPriorityAsync(string str, object userState) {
            if ((this.GetAdviserPriorityOperationCompleted == null)) {
                // The delegate field is populated only on the first asynchronous call.
                this.GetAdviserPriorityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdviserPriorityOperationCompleted);
            }
            this.InvokeAsync("GetAdviserPriority", new object[] {
                        str}, this.GetAdviserPriorityOperationCompleted, userState);
        }
        
        private void OnGetAdviserPriorityOperationCompleted(object arg) {
            if ((this.GetAdviserPriorityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments are built from the library's result, error, cancellation
                // flag and state.
                this.GetAdviserPriorityCompleted(this, new GetAdviserPriorityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AskMe takes two strings, str and str2. Element names come from these parameter names, so
        /// renaming them changes the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AskMe", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AskMe(string str, string str2) {
            object[] results = this.Invoke("AskMe", new object[] {
                        str,
                        str2});
            // The first element of results is the whole answer; no further elements are read.
            return ((string)(results[0]));
        }
        
        public void AskMeAsync(string str, string str2) {
            // This overload forwards both strings and a null state.
            this.AskMeAsync(str, str2, null);
        }
        
        public void AskMeAsync(string str, string str2, object userState) {
            if ((this.AskMeOperationCompleted == null)) {
                this.AskMeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAskMeOperationCompleted);
            }
            // The asynchronous AskMe sends the same ordered pair as the blocking form.
            this.InvokeAsync("AskMe", new object[] {
                        str,
                        str2}, this.AskMeOperationCompleted, userState);
        }
        
        private void OnAskMeOperationCompleted(object arg) {
            if ((this.AskMeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AskMeCompleted gets the proxy as sender and the completion values unchanged.
                this.AskMeCompleted(this, new AskMeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetCatWithId takes one string. It is a distinct action from GetCat and GetCatItems, each
        /// with its own field and event.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCatWithId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCatWithId(string str) {
            object[] results = this.Invoke("GetCatWithId", new object[] {
                        str});
            // The returned string is whatever the server put in the response's return element.
            return ((string)(results[0]));
        }
        
        public void GetCatWithIdAsync(string str) {
            this.GetCatWithIdAsync(str, null);
        }
        
        public void GetCatWithIdAsync(string str, object userState) {
            if ((this.GetCatWithIdOperationCompleted == null)) {
                // The callback delegate is created once and then reused for every
                // GetCatWithIdAsync call on this proxy.
                this.GetCatWithIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCatWithIdOperationCompleted);
            }
            this.InvokeAsync("GetCatWithId", new object[] {
                        str}, this.GetCatWithIdOperationCompleted, userState);
        }
        
        private void OnGetCatWithIdOperationCompleted(object arg) {
            if ((this.GetCatWithIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Each completed GetCatWithId call raises GetCatWithIdCompleted at most once, and
                // only when a handler is attached.
                this.GetCatWithIdCompleted(this, new GetCatWithIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetSetting has no parameters, like GetStates, so its request body is an empty wrapper
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSetting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSetting() {
            // The zero-length argument array matches the empty parameter list.
            object[] results = this.Invoke("GetSetting", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetSettingAsync() {
            // Only the null state is forwarded, since there are no arguments.
            this.GetSettingAsync(null);
        }
        
        public void GetSettingAsync(object userState) {
            if ((this.GetSettingOperationCompleted == null)) {
                this.GetSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSettingOperationCompleted);
            }
            // The empty array is sent with the stored callback; the caller's state is the only
            // per-call data.
            this.InvokeAsync("GetSetting", new object[0], this.GetSettingOperationCompleted, userState);
        }
        
        private void OnGetSettingOperationCompleted(object arg) {
            if ((this.GetSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetSettingCompleted receives the reply string inside Results alongside any
                // error.
                this.GetSettingCompleted(this, new GetSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetProductWithId takes one string, and its reply string is returned unchanged by the
        /// blocking form.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProductWithId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetProductWithId(string str) {
            object[] results = this.Invoke("GetProductWithId", new object[] {
                        str});
            // Only results[0] is used, because the response carries a single return value.
            return ((string)(results[0]));
        }
        
        public void GetProductWithIdAsync(string str) {
            // A null state is passed on to the overload that starts the call.
            this.GetProductWithIdAsync(str, null);
        }
        
        public void GetProductWithIdAsync(string str, object userState) {
            if ((this.GetProductWithIdOperationCompleted == null)) {
                this.GetProductWithIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductWithIdOperationCompleted);
            }
            // InvokeAsync gets a new one-element array for this request, so argument arrays are
            // never shared between calls.
            this.InvokeAsync("GetProductWithId", new object[] {
                        str}, this.GetProductWithIdOperationCompleted, userState);
        }
        
        private void OnGetProductWithIdOperationCompleted(object arg) {
            if ((this.GetProductWithIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The completion data is handed to GetProductWithIdCompleted without change.
                this.GetProductWithIdCompleted(this, new GetProductWithIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetNewsWithId has the same one-string shape as GetProductWithId, under its own operation
        /// name and action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNewsWithId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNewsWithId(string str) {
            object[] results = this.Invoke("GetNewsWithId", new object[] {
                        str});
            // The string return is taken as is; null stays null.
            return ((string)(results[0]));
        }
        
        public void GetNewsWithIdAsync(string str) {
            this.GetNewsWithIdAsync(str, null);
        }
        
        /// <summary>
        /// This overload starts the call; the state object it receives comes back in the completion
        /// arguments.
        /// </summary>
        public void GetNewsWithIdAsync(string str, object userState) {
            if ((this.GetNewsWithIdOperationCompleted == null)) {
                this.GetNewsWithIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewsWithIdOperationCompleted);
            }
            this.InvokeAsync("GetNewsWithId", new object[] {
                        str}, this.GetNewsWithIdOperationCompleted, userState);
        }
        
        private void OnGetNewsWithIdOperationCompleted(object arg) {
            if ((this.GetNewsWithIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetNewsWithIdCompleted is raised with the four completion values.
                this.GetNewsWithIdCompleted(this, new GetNewsWithIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetProductItems takes one string. GetHtmlProductItems and GetHtmlProductItemsNew below
        /// take the same shape, but each is a separate action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProductItems", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetProductItems(string str) {
            object[] results = this.Invoke("GetProductItems", new object[] {
                        str});
            // The blocking call waits for the reply, then returns its string.
            return ((string)(results[0]));
        }
        
        public void GetProductItemsAsync(string str) {
            this.GetProductItemsAsync(str, null);
        }
        
        public void GetProductItemsAsync(string str, object userState) {
            // The callback for this operation is created on the first asynchronous call.
            if ((this.GetProductItemsOperationCompleted == null)) {
                this.GetProductItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductItemsOperationCompleted);
            }
            this.InvokeAsync("GetProductItems", new object[] {
                        str}, this.GetProductItemsOperationCompleted, userState);
        }
        
        private void OnGetProductItemsOperationCompleted(object arg) {
            if ((this.GetProductItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // If no handler is attached, the completion is dropped at the check above and this
                // line is skipped.
                this.GetProductItemsCompleted(this, new GetProductItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetHtmlProductItems sends one string under its own action. The reply is still handled as
        /// a plain string; nothing here inspects its markup.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHtmlProductItems", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetHtmlProductItems(string str) {
            object[] results = this.Invoke("GetHtmlProductItems", new object[] {
                        str});
            // The cast to string holds whatever text the reply carried.
            return ((string)(results[0]));
        }
        
        public void GetHtmlProductItemsAsync(string str) {
            // A null state is forwarded.
            this.GetHtmlProductItemsAsync(str, null);
        }
        
        public void GetHtmlProductItemsAsync(string str, object userState) {
            if ((this.GetHtmlProductItemsOperationCompleted == null)) {
                this.GetHtmlProductItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHtmlProductItemsOperationCompleted);
            }
            // The same argument array shape as the blocking form is passed to InvokeAsync.
            this.InvokeAsync("GetHtmlProductItems", new object[] {
                        str}, this.GetHtmlProductItemsOperationCompleted, userState);
        }
        
        private void OnGetHtmlProductItemsOperationCompleted(object arg) {
            if ((this.GetHtmlProductItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetHtmlProductItemsCompleted receives the result, error, cancellation flag and
                // state.
                this.GetHtmlProductItemsCompleted(this, new GetHtmlProductItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetHtmlProductItemsNew is separate from GetHtmlProductItems. Switching a caller from one
        /// to the other changes the server method that runs, not just the name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHtmlProductItemsNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetHtmlProductItemsNew(string str) {
            object[] results = this.Invoke("GetHtmlProductItemsNew", new object[] {
                        str});
            // The reply string at results[0] is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void GetHtmlProductItemsNewAsync(string str) {
            this.GetHtmlProductItemsNewAsync(str, null);
        }
        
        public void GetHtmlProductItemsNewAsync(string str, object userState) {
            if ((this.GetHtmlProductItemsNewOperationCompleted == null)) {
                // The delegate is created once per proxy for this operation.
                this.GetHtmlProductItemsNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHtmlProductItemsNewOperationCompleted);
            }
            this.InvokeAsync("GetHtmlProductItemsNew", new object[] {
                        str}, this.GetHtmlProductItemsNewOperationCompleted, userState);
        }
        
        private void OnGetHtmlProductItemsNewOperationCompleted(object arg) {
            if ((this.GetHtmlProductItemsNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The completion is rewrapped in GetHtmlProductItemsNewCompletedEventArgs and
                // raised.
                this.GetHtmlProductItemsNewCompleted(this, new GetHtmlProductItemsNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetProductPrice takes a single string and returns a string. A caller needing a number
        /// must parse the reply itself.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProductPrice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetProductPrice(string str) {
            object[] results = this.Invoke("GetProductPrice", new object[] {
                        str});
            // The cast yields a string even when its text looks numeric, so no conversion happens
            // in the proxy.
            return ((string)(results[0]));
        }
        
        public void GetProductPriceAsync(string str) {
            // This overload has no state and forwards null.
            this.GetProductPriceAsync(str, null);
        }
        
        public void GetProductPriceAsync(string str, object userState) {
            if ((this.GetProductPriceOperationCompleted == null)) {
                this.GetProductPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductPriceOperationCompleted);
            }
            // The one-element array goes to InvokeAsync with the stored callback.
            this.InvokeAsync("GetProductPrice", new object[] {
                        str}, this.GetProductPriceOperationCompleted, userState);
        }
        
        private void OnGetProductPriceOperationCompleted(object arg) {
            if ((this.GetProductPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetProductPriceCompleted is raised with the four values from the library.
                this.GetProductPriceCompleted(this, new GetProductPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetCatItems takes one string and shares the single-string shape of GetCat and
        /// GetCatWithId.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCatItems", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCatItems(string str) {
            object[] results = this.Invoke("GetCatItems", new object[] {
                        str});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void GetCatItemsAsync(string str) {
            this.GetCatItemsAsync(str, null);
        }
        
        public void GetCatItemsAsync(string str, object userState) {
            if ((this.GetCatItemsOperationCompleted == null)) {
                // The delegate for GetCatItems is created lazily and stored.
                this.GetCatItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCatItemsOperationCompleted);
            }
            this.InvokeAsync("GetCatItems", new object[] {
                        str}, this.GetCatItemsOperationCompleted, userState);
        }
        
        private void OnGetCatItemsOperationCompleted(object arg) {
            if ((this.GetCatItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetCatItemsCompleted gets this proxy as sender.
                this.GetCatItemsCompleted(this, new GetCatItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetShopWhithId keeps its spelling in both the method name and the literal, and the two
        /// must stay identical for the name lookup to succeed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetShopWhithId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetShopWhithId(string str) {
            // The string "GetShopWhithId" is matched against this method's name, so correcting the
            // spelling in only one place breaks the call.
            object[] results = this.Invoke("GetShopWhithId", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetShopWhithIdAsync(string str) {
            // A null state is forwarded.
            this.GetShopWhithIdAsync(str, null);
        }
        
        public void GetShopWhithIdAsync(string str, object userState) {
            if ((this.GetShopWhithIdOperationCompleted == null)) {
                this.GetShopWhithIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetShopWhithIdOperationCompleted);
            }
            // The asynchronous form uses the same literal, so the same spelling rule applies here.
            this.InvokeAsync("GetShopWhithId", new object[] {
                        str}, this.GetShopWhithIdOperationCompleted, userState);
        }
        
        private void OnGetShopWhithIdOperationCompleted(object arg) {
            if ((this.GetShopWhithIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetShopWhithIdCompleted is raised with the completion values unchanged.
                this.GetShopWhithIdCompleted(this, new GetShopWhithIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// ChangePassword takes two strings in order, str then str2. Both are written into the
        /// request body as element text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ChangePassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ChangePassword(string str, string str2) {
            object[] results = this.Invoke("ChangePassword", new object[] {
                        str,
                        str2});
            // The reply string is returned as is; the proxy does not judge whether the change
            // succeeded.
            return ((string)(results[0]));
        }
        
        public void ChangePasswordAsync(string str, string str2) {
            // Both strings and a null state are forwarded.
            this.ChangePasswordAsync(str, str2, null);
        }
        
        public void ChangePasswordAsync(string str, string str2, object userState) {
            if ((this.ChangePasswordOperationCompleted == null)) {
                this.ChangePasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePasswordOperationCompleted);
            }
            // The same ordered pair is sent through InvokeAsync.
            this.InvokeAsync("ChangePassword", new object[] {
                        str,
                        str2}, this.ChangePasswordOperationCompleted, userState);
        }
        
        private void OnChangePasswordOperationCompleted(object arg) {
            if ((this.ChangePasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // ChangePasswordCompleted receives any error in Error rather than as a thrown
                // exception.
                this.ChangePasswordCompleted(this, new ChangePasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// PasswordReminder takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PasswordReminder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PasswordReminder(string str) {
            object[] results = this.Invoke("PasswordReminder", new object[] {
                        str});
            // Exceptions from the blocking call reach the caller directly.
            return ((string)(results[0]));
        }
        
        public void PasswordReminderAsync(string str) {
            // This overload supplies a null state.
            this.PasswordReminderAsync(str, null);
        }
        
        public void PasswordReminderAsync(string str, object userState) {
            if ((this.PasswordReminderOperationCompleted == null)) {
                this.PasswordReminderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPasswordReminderOperationCompleted);
            }
            // The request array and stored callback are passed to InvokeAsync.
            this.InvokeAsync("PasswordReminder", new object[] {
                        str}, this.PasswordReminderOperationCompleted, userState);
        }
        
        private void OnPasswordReminderOperationCompleted(object arg) {
            if ((this.PasswordReminderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // PasswordReminderCompleted gets the four completion values.
                this.PasswordReminderCompleted(this, new PasswordReminderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// EditUserCompany takes two strings. It is one of several edit operations here, each with
        /// its own action name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditUserCompany", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EditUserCompany(string str, string str2) {
            object[] results = this.Invoke("EditUserCompany", new object[] {
                        str,
                        str2});
            // The reply string at results[0] is the whole result.
            return ((string)(results[0]));
        }
        
        public void EditUserCompanyAsync(string str, string str2) {
            // A null state is forwarded with both strings.
            this.EditUserCompanyAsync(str, str2, null);
        }
        
        public void EditUserCompanyAsync(string str, string str2, object userState) {
            if ((this.EditUserCompanyOperationCompleted == null)) {
                this.EditUserCompanyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditUserCompanyOperationCompleted);
            }
            // The same two-element array as the blocking call is sent.
            this.InvokeAsync("EditUserCompany", new object[] {
                        str,
                        str2}, this.EditUserCompanyOperationCompleted, userState);
        }
        
        private void OnEditUserCompanyOperationCompleted(object arg) {
            if ((this.EditUserCompanyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // EditUserCompanyCompleted is raised only if a handler is attached.
                this.EditUserCompanyCompleted(this, new EditUserCompanyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// EditUser, EditUserNew and EditUserNew2 all take two strings but are three separate
        /// actions; each call reaches a different server method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EditUser(string str, string str2) {
            object[] results = this.Invoke("EditUser", new object[] {
                        str,
                        str2});
            // The reply string is returned without checks.
            return ((string)(results[0]));
        }
        
        public void EditUserAsync(string str, string str2) {
            // This overload forwards null as the state.
            this.EditUserAsync(str, str2, null);
        }
        
        public void EditUserAsync(string str, string str2, object userState) {
            if ((this.EditUserOperationCompleted == null)) {
                this.EditUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditUserOperationCompleted);
            }
            // InvokeAsync receives the ordered pair and the stored callback.
            this.InvokeAsync("EditUser", new object[] {
                        str,
                        str2}, this.EditUserOperationCompleted, userState);
        }
        
        private void OnEditUserOperationCompleted(object arg) {
            if ((this.EditUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // EditUserCompleted gets the result, error, cancellation flag and state.
                this.EditUserCompleted(this, new EditUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// EditUserNew sends two strings under its own operation name, distinct from EditUser.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditUserNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EditUserNew(string str, string str2) {
            object[] results = this.Invoke("EditUserNew", new object[] {
                        str,
                        str2});
            // Only the first element of the results array is used.
            return ((string)(results[0]));
        }
        
        public void EditUserNewAsync(string str, string str2) {
            // A null state is forwarded.
            this.EditUserNewAsync(str, str2, null);
        }
        
        public void EditUserNewAsync(string str, string str2, object userState) {
            if ((this.EditUserNewOperationCompleted == null)) {
                this.EditUserNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditUserNewOperationCompleted);
            }
            // The asynchronous form sends the same two-element array.
            this.InvokeAsync("EditUserNew", new object[] {
                        str,
                        str2}, this.EditUserNewOperationCompleted, userState);
        }
        
        private void OnEditUserNewOperationCompleted(object arg) {
            if ((this.EditUserNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // EditUserNewCompleted receives the completion values unchanged.
                this.EditUserNewCompleted(this, new EditUserNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// EditUserNew2's method name, literal and handler names all include the 2, and they must
        /// stay consistent for the name lookup and callback wiring to work.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditUserNew2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EditUserNew2(string str, string str2) {
            object[] results = this.Invoke("EditUserNew2", new object[] {
                        str,
                        str2});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void EditUserNew2Async(string str, string str2) {
            // This overload forwards both strings with a null state.
            this.EditUserNew2Async(str, str2, null);
        }
        
        public void EditUserNew2Async(string str, string str2, object userState) {
            if ((this.EditUserNew2OperationCompleted == null)) {
                this.EditUserNew2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditUserNew2OperationCompleted);
            }
            // The "EditUserNew2" literal is looked up the same way as for the blocking call.
            this.InvokeAsync("EditUserNew2", new object[] {
                        str,
                        str2}, this.EditUserNew2OperationCompleted, userState);
        }
        
        private void OnEditUserNew2OperationCompleted(object arg) {
            if ((this.EditUserNew2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // EditUserNew2Completed gets this proxy as sender.
                this.EditUserNew2Completed(this, new EditUserNew2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetBasketNew takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBasketNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBasketNew(string str) {
            object[] results = this.Invoke("GetBasketNew", new object[] {
                        str});
            // The cast passes a null reply through as null.
            return ((string)(results[0]));
        }
        
        public void GetBasketNewAsync(string str) {
            // A null state is forwarded.
            this.GetBasketNewAsync(str, null);
        }
        
        public void GetBasketNewAsync(string str, object userState) {
            if ((this.GetBasketNewOperationCompleted == null)) {
                this.GetBasketNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBasketNewOperationCompleted);
            }
            // InvokeAsync receives a new one-element array and the stored callback.
            this.InvokeAsync("GetBasketNew", new object[] {
                        str}, this.GetBasketNewOperationCompleted, userState);
        }
        
        private void OnGetBasketNewOperationCompleted(object arg) {
            if ((this.GetBasketNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetBasketNewCompleted is raised with the four completion values.
                this.GetBasketNewCompleted(this, new GetBasketNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AddDiscountShopCodeNew takes one string, while AddDiscountShopCode further down takes
        /// three. They are separate actions, not overloads of one operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddDiscountShopCodeNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddDiscountShopCodeNew(string str) {
            object[] results = this.Invoke("AddDiscountShopCodeNew", new object[] {
                        str});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void AddDiscountShopCodeNewAsync(string str) {
            // This overload supplies a null state.
            this.AddDiscountShopCodeNewAsync(str, null);
        }
        
        public void AddDiscountShopCodeNewAsync(string str, object userState) {
            if ((this.AddDiscountShopCodeNewOperationCompleted == null)) {
                this.AddDiscountShopCodeNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDiscountShopCodeNewOperationCompleted);
            }
            // The single argument travels in a one-element array.
            this.InvokeAsync("AddDiscountShopCodeNew", new object[] {
                        str}, this.AddDiscountShopCodeNewOperationCompleted, userState);
        }
        
        private void OnAddDiscountShopCodeNewOperationCompleted(object arg) {
            if ((this.AddDiscountShopCodeNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AddDiscountShopCodeNewCompleted receives the result and any error.
                this.AddDiscountShopCodeNewCompleted(this, new AddDiscountShopCodeNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetSendPrice takes three strings in the order str, str2, str3. The reply is a string, so
        /// any price in it is text until the caller parses it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSendPrice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSendPrice(string str, string str2, string str3) {
            // The array order must match the declared parameters, or values are sent under the
            // wrong element names.
            object[] results = this.Invoke("GetSendPrice", new object[] {
                        str,
                        str2,
                        str3});
            return ((string)(results[0]));
        }
        
        public void GetSendPriceAsync(string str, string str2, string str3) {
            // The three strings are forwarded with a null state.
            this.GetSendPriceAsync(str, str2, str3, null);
        }
        
        public void GetSendPriceAsync(string str, string str2, string str3, object userState) {
            if ((this.GetSendPriceOperationCompleted == null)) {
                this.GetSendPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSendPriceOperationCompleted);
            }
            // The asynchronous form sends the same three-element array.
            this.InvokeAsync("GetSendPrice", new object[] {
                        str,
                        str2,
                        str3}, this.GetSendPriceOperationCompleted, userState);
        }
        
        private void OnGetSendPriceOperationCompleted(object arg) {
            if ((this.GetSendPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetSendPriceCompleted gets the four completion values.
                this.GetSendPriceCompleted(this, new GetSendPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SeenMessage takes two strings and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SeenMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SeenMessage(string str, string str2) {
            object[] results = this.Invoke("SeenMessage", new object[] {
                        str,
                        str2});
            // Only results[0] is read.
            return ((string)(results[0]));
        }
        
        public void SeenMessageAsync(string str, string str2) {
            // A null state is forwarded.
            this.SeenMessageAsync(str, str2, null);
        }
        
        public void SeenMessageAsync(string str, string str2, object userState) {
            if ((this.SeenMessageOperationCompleted == null)) {
                this.SeenMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSeenMessageOperationCompleted);
            }
            // The ordered pair is passed to InvokeAsync.
            this.InvokeAsync("SeenMessage", new object[] {
                        str,
                        str2}, this.SeenMessageOperationCompleted, userState);
        }
        
        private void OnSeenMessageOperationCompleted(object arg) {
            if ((this.SeenMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // SeenMessageCompleted is raised with the completion values.
                this.SeenMessageCompleted(this, new SeenMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetMyQuestionWithId takes two strings. It is a different action from GetMyQuestions,
        /// which has the same parameter shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMyQuestionWithId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMyQuestionWithId(string str, string str2) {
            object[] results = this.Invoke("GetMyQuestionWithId", new object[] {
                        str,
                        str2});
            // The reply string is returned as received.
            return ((string)(results[0]));
        }
        
        public void GetMyQuestionWithIdAsync(string str, string str2) {
            // This overload forwards a null state.
            this.GetMyQuestionWithIdAsync(str, str2, null);
        }
        
        public void GetMyQuestionWithIdAsync(string str, string str2, object userState) {
            if ((this.GetMyQuestionWithIdOperationCompleted == null)) {
                this.GetMyQuestionWithIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMyQuestionWithIdOperationCompleted);
            }
            // The same two-element array as the blocking call is sent.
            this.InvokeAsync("GetMyQuestionWithId", new object[] {
                        str,
                        str2}, this.GetMyQuestionWithIdOperationCompleted, userState);
        }
        
        private void OnGetMyQuestionWithIdOperationCompleted(object arg) {
            if ((this.GetMyQuestionWithIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetMyQuestionWithIdCompleted gets this proxy as sender.
                this.GetMyQuestionWithIdCompleted(this, new GetMyQuestionWithIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetMyQuestions takes two strings, sent in declaration order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMyQuestions", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMyQuestions(string str, string str2) {
            object[] results = this.Invoke("GetMyQuestions", new object[] {
                        str,
                        str2});
            // The blocking call returns the reply string or throws.
            return ((string)(results[0]));
        }
        
        public void GetMyQuestionsAsync(string str, string str2) {
            // A null state is forwarded.
            this.GetMyQuestionsAsync(str, str2, null);
        }
        
        public void GetMyQuestionsAsync(string str, string str2, object userState) {
            if ((this.GetMyQuestionsOperationCompleted == null)) {
                this.GetMyQuestionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMyQuestionsOperationCompleted);
            }
            // InvokeAsync receives both arguments and the stored callback.
            this.InvokeAsync("GetMyQuestions", new object[] {
                        str,
                        str2}, this.GetMyQuestionsOperationCompleted, userState);
        }
        
        private void OnGetMyQuestionsOperationCompleted(object arg) {
            if ((this.GetMyQuestionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetMyQuestionsCompleted receives the completion values unchanged.
                this.GetMyQuestionsCompleted(this, new GetMyQuestionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetAdviserQuestions takes two strings, unlike the one-string GetAdviser.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAdviserQuestions", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAdviserQuestions(string str, string str2) {
            object[] results = this.Invoke("GetAdviserQuestions", new object[] {
                        str,
                        str2});
            // The reply string at results[0] is returned.
            return ((string)(results[0]));
        }
        
        public void GetAdviserQuestionsAsync(string str, string str2) {
            // This overload supplies a null state.
            this.GetAdviserQuestionsAsync(str, str2, null);
        }
        
        public void GetAdviserQuestionsAsync(string str, string str2, object userState) {
            if ((this.GetAdviserQuestionsOperationCompleted == null)) {
                this.GetAdviserQuestionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdviserQuestionsOperationCompleted);
            }
            // The ordered pair is sent asynchronously.
            this.InvokeAsync("GetAdviserQuestions", new object[] {
                        str,
                        str2}, this.GetAdviserQuestionsOperationCompleted, userState);
        }
        
        private void OnGetAdviserQuestionsOperationCompleted(object arg) {
            if ((this.GetAdviserQuestionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetAdviserQuestionsCompleted is raised only when subscribed.
                this.GetAdviserQuestionsCompleted(this, new GetAdviserQuestionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SendAdviceText takes two strings. Both are placed in the request body as the text of the
        /// str and str2 elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendAdviceText", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendAdviceText(string str, string str2) {
            object[] results = this.Invoke("SendAdviceText", new object[] {
                        str,
                        str2});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void SendAdviceTextAsync(string str, string str2) {
            // A null state is forwarded.
            this.SendAdviceTextAsync(str, str2, null);
        }
        
        public void SendAdviceTextAsync(string str, string str2, object userState) {
            if ((this.SendAdviceTextOperationCompleted == null)) {
                this.SendAdviceTextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendAdviceTextOperationCompleted);
            }
            // The two-element array goes to InvokeAsync.
            this.InvokeAsync("SendAdviceText", new object[] {
                        str,
                        str2}, this.SendAdviceTextOperationCompleted, userState);
        }
        
        private void OnSendAdviceTextOperationCompleted(object arg) {
            if ((this.SendAdviceTextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // SendAdviceTextCompleted receives the result and any error.
                this.SendAdviceTextCompleted(this, new SendAdviceTextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AddPointToDc takes two strings. GetPointToDc below shares the name stem but takes one
        /// string and is a separate action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddPointToDc", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddPointToDc(string str, string str2) {
            object[] results = this.Invoke("AddPointToDc", new object[] {
                        str,
                        str2});
            // Only the first element of the results array is read.
            return ((string)(results[0]));
        }
        
        public void AddPointToDcAsync(string str, string str2) {
            // This overload forwards a null state.
            this.AddPointToDcAsync(str, str2, null);
        }
        
        public void AddPointToDcAsync(string str, string str2, object userState) {
            if ((this.AddPointToDcOperationCompleted == null)) {
                this.AddPointToDcOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddPointToDcOperationCompleted);
            }
            // The same ordered pair as the blocking form is sent.
            this.InvokeAsync("AddPointToDc", new object[] {
                        str,
                        str2}, this.AddPointToDcOperationCompleted, userState);
        }
        
        private void OnAddPointToDcOperationCompleted(object arg) {
            if ((this.AddPointToDcCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AddPointToDcCompleted gets this proxy as sender and the completion values.
                this.AddPointToDcCompleted(this, new AddPointToDcCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetPointToDc takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPointToDc", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPointToDc(string str) {
            object[] results = this.Invoke("GetPointToDc", new object[] {
                        str});
            // The cast yields the reply text or null.
            return ((string)(results[0]));
        }
        
        public void GetPointToDcAsync(string str) {
            // A null state is forwarded.
            this.GetPointToDcAsync(str, null);
        }
        
        public void GetPointToDcAsync(string str, object userState) {
            if ((this.GetPointToDcOperationCompleted == null)) {
                this.GetPointToDcOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPointToDcOperationCompleted);
            }
            // A one-element array is sent with the stored callback.
            this.InvokeAsync("GetPointToDc", new object[] {
                        str}, this.GetPointToDcOperationCompleted, userState);
        }
        
        private void OnGetPointToDcOperationCompleted(object arg) {
            if ((this.GetPointToDcCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetPointToDcCompleted is raised with the four values.
                this.GetPointToDcCompleted(this, new GetPointToDcCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AddDiscountShopCode takes three strings. It differs from AddDiscountShopCodeNew in both
        /// arity and action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddDiscountShopCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddDiscountShopCode(string str, string str2, string str3) {
            // The three values are listed in declaration order.
            object[] results = this.Invoke("AddDiscountShopCode", new object[] {
                        str,
                        str2,
                        str3});
            return ((string)(results[0]));
        }
        
        public void AddDiscountShopCodeAsync(string str, string str2, string str3) {
            // The three strings are forwarded with a null state.
            this.AddDiscountShopCodeAsync(str, str2, str3, null);
        }
        
        public void AddDiscountShopCodeAsync(string str, string str2, string str3, object userState) {
            if ((this.AddDiscountShopCodeOperationCompleted == null)) {
                this.AddDiscountShopCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDiscountShopCodeOperationCompleted);
            }
            // The asynchronous form sends the same three-element array.
            this.InvokeAsync("AddDiscountShopCode", new object[] {
                        str,
                        str2,
                        str3}, this.AddDiscountShopCodeOperationCompleted, userState);
        }
        
        private void OnAddDiscountShopCodeOperationCompleted(object arg) {
            if ((this.AddDiscountShopCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AddDiscountShopCodeCompleted receives the completion values.
                this.AddDiscountShopCodeCompleted(this, new AddDiscountShopCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetFactors takes two strings, like GetFactorsNew, but is a separate action with its own
        /// event.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFactors", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetFactors(string str, string str2) {
            object[] results = this.Invoke("GetFactors", new object[] {
                        str,
                        str2});
            // The reply string at results[0] is returned.
            return ((string)(results[0]));
        }
        
        public void GetFactorsAsync(string str, string str2) {
            // A null state is forwarded.
            this.GetFactorsAsync(str, str2, null);
        }
        
        public void GetFactorsAsync(string str, string str2, object userState) {
            if ((this.GetFactorsOperationCompleted == null)) {
                this.GetFactorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFactorsOperationCompleted);
            }
            // The ordered pair goes to InvokeAsync.
            this.InvokeAsync("GetFactors", new object[] {
                        str,
                        str2}, this.GetFactorsOperationCompleted, userState);
        }
        
        private void OnGetFactorsOperationCompleted(object arg) {
            if ((this.GetFactorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetFactorsCompleted gets the four values unchanged.
                this.GetFactorsCompleted(this, new GetFactorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetPointNew takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPointNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPointNew(string str) {
            object[] results = this.Invoke("GetPointNew", new object[] {
                        str});
            // The cast keeps null as null.
            return ((string)(results[0]));
        }
        
        public void GetPointNewAsync(string str) {
            // This overload supplies a null state.
            this.GetPointNewAsync(str, null);
        }
        
        public void GetPointNewAsync(string str, object userState) {
            if ((this.GetPointNewOperationCompleted == null)) {
                this.GetPointNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPointNewOperationCompleted);
            }
            // A fresh one-element array is sent.
            this.InvokeAsync("GetPointNew", new object[] {
                        str}, this.GetPointNewOperationCompleted, userState);
        }
        
        private void OnGetPointNewOperationCompleted(object arg) {
            if ((this.GetPointNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetPointNewCompleted is raised with the completion values.
                this.GetPointNewCompleted(this, new GetPointNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetFactorDetail takes two strings and an int, in that order. For example,
        /// GetFactorDetail("a", "b", 7) sends str and str2 as text and str3 as the integer 7.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFactorDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetFactorDetail(string str, string str2, int str3) {
            // The int str3 is boxed as the third element; moving it would change which element
            // name carries the number.
            object[] results = this.Invoke("GetFactorDetail", new object[] {
                        str,
                        str2,
                        str3});
            return ((string)(results[0]));
        }
        
        public void GetFactorDetailAsync(string str, string str2, int str3) {
            // The int type is kept through the overload chain with a null state.
            this.GetFactorDetailAsync(str, str2, str3, null);
        }
        
        public void GetFactorDetailAsync(string str, string str2, int str3, object userState) {
            if ((this.GetFactorDetailOperationCompleted == null)) {
                this.GetFactorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFactorDetailOperationCompleted);
            }
            // The same three-element array, with the int last, is sent asynchronously.
            this.InvokeAsync("GetFactorDetail", new object[] {
                        str,
                        str2,
                        str3}, this.GetFactorDetailOperationCompleted, userState);
        }
        
        private void OnGetFactorDetailOperationCompleted(object arg) {
            if ((this.GetFactorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetFactorDetailCompleted gets this proxy as sender.
                this.GetFactorDetailCompleted(this, new GetFactorDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetPage takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPage(string str) {
            object[] results = this.Invoke("GetPage", new object[] {
                        str});
            // Only results[0] is read.
            return ((string)(results[0]));
        }
        
        public void GetPageAsync(string str) {
            // A null state is forwarded.
            this.GetPageAsync(str, null);
        }
        
        public void GetPageAsync(string str, object userState) {
            if ((this.GetPageOperationCompleted == null)) {
                this.GetPageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPageOperationCompleted);
            }
            // The one-element array and stored callback go to InvokeAsync.
            this.InvokeAsync("GetPage", new object[] {
                        str}, this.GetPageOperationCompleted, userState);
        }
        
        private void OnGetPageOperationCompleted(object arg) {
            if ((this.GetPageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetPageCompleted receives the completion values.
                this.GetPageCompleted(this, new GetPageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AddOfferRecordWithUser takes two strings in declaration order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddOfferRecordWithUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddOfferRecordWithUser(string str, string str2) {
            object[] results = this.Invoke("AddOfferRecordWithUser", new object[] {
                        str,
                        str2});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void AddOfferRecordWithUserAsync(string str, string str2) {
            // This overload forwards a null state.
            this.AddOfferRecordWithUserAsync(str, str2, null);
        }
        
        public void AddOfferRecordWithUserAsync(string str, string str2, object userState) {
            if ((this.AddOfferRecordWithUserOperationCompleted == null)) {
                this.AddOfferRecordWithUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddOfferRecordWithUserOperationCompleted);
            }
            // The ordered pair is sent asynchronously.
            this.InvokeAsync("AddOfferRecordWithUser", new object[] {
                        str,
                        str2}, this.AddOfferRecordWithUserOperationCompleted, userState);
        }
        
        private void OnAddOfferRecordWithUserOperationCompleted(object arg) {
            if ((this.AddOfferRecordWithUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AddOfferRecordWithUserCompleted is raised only when subscribed.
                this.AddOfferRecordWithUserCompleted(this, new AddOfferRecordWithUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// IsUserValid takes one string and returns a string, not a bool, so the caller must
        /// interpret the reply text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsUserValid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string IsUserValid(string str) {
            object[] results = this.Invoke("IsUserValid", new object[] {
                        str});
            // The cast produces the reply text as is.
            return ((string)(results[0]));
        }
        
        public void IsUserValidAsync(string str) {
            // A null state is forwarded.
            this.IsUserValidAsync(str, null);
        }
        
        public void IsUserValidAsync(string str, object userState) {
            if ((this.IsUserValidOperationCompleted == null)) {
                this.IsUserValidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsUserValidOperationCompleted);
            }
            // InvokeAsync receives the one-element array.
            this.InvokeAsync("IsUserValid", new object[] {
                        str}, this.IsUserValidOperationCompleted, userState);
        }
        
        private void OnIsUserValidOperationCompleted(object arg) {
            if ((this.IsUserValidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // IsUserValidCompleted gets the four completion values.
                this.IsUserValidCompleted(this, new IsUserValidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetCatWithCustomImage takes one string and is separate from the other GetCat operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCatWithCustomImage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCatWithCustomImage(string str) {
            object[] results = this.Invoke("GetCatWithCustomImage", new object[] {
                        str});
            // The reply string at results[0] is returned.
            return ((string)(results[0]));
        }
        
        public void GetCatWithCustomImageAsync(string str) {
            // This overload supplies a null state.
            this.GetCatWithCustomImageAsync(str, null);
        }
        
        public void GetCatWithCustomImageAsync(string str, object userState) {
            if ((this.GetCatWithCustomImageOperationCompleted == null)) {
                this.GetCatWithCustomImageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCatWithCustomImageOperationCompleted);
            }
            // The single argument is sent with the stored callback.
            this.InvokeAsync("GetCatWithCustomImage", new object[] {
                        str}, this.GetCatWithCustomImageOperationCompleted, userState);
        }
        
        private void OnGetCatWithCustomImageOperationCompleted(object arg) {
            if ((this.GetCatWithCustomImageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetCatWithCustomImageCompleted receives the completion values.
                this.GetCatWithCustomImageCompleted(this, new GetCatWithCustomImageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetSponsorShops takes one string. GetSponsorSellers below has the same shape but its own
        /// action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSponsorShops", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSponsorShops(string str) {
            object[] results = this.Invoke("GetSponsorShops", new object[] {
                        str});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void GetSponsorShopsAsync(string str) {
            // A null state is forwarded.
            this.GetSponsorShopsAsync(str, null);
        }
        
        public void GetSponsorShopsAsync(string str, object userState) {
            if ((this.GetSponsorShopsOperationCompleted == null)) {
                this.GetSponsorShopsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSponsorShopsOperationCompleted);
            }
            // A fresh one-element array is sent.
            this.InvokeAsync("GetSponsorShops", new object[] {
                        str}, this.GetSponsorShopsOperationCompleted, userState);
        }
        
        private void OnGetSponsorShopsOperationCompleted(object arg) {
            if ((this.GetSponsorShopsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetSponsorShopsCompleted is raised with the four values.
                this.GetSponsorShopsCompleted(this, new GetSponsorShopsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetSponsorSellers takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSponsorSellers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSponsorSellers(string str) {
            object[] results = this.Invoke("GetSponsorSellers", new object[] {
                        str});
            // Only results[0] is read.
            return ((string)(results[0]));
        }
        
        public void GetSponsorSellersAsync(string str) {
            // This overload forwards a null state.
            this.GetSponsorSellersAsync(str, null);
        }
        
        public void GetSponsorSellersAsync(string str, object userState) {
            if ((this.GetSponsorSellersOperationCompleted == null)) {
                this.GetSponsorSellersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSponsorSellersOperationCompleted);
            }
            // The one-element array goes to InvokeAsync.
            this.InvokeAsync("GetSponsorSellers", new object[] {
                        str}, this.GetSponsorSellersOperationCompleted, userState);
        }
        
        private void OnGetSponsorSellersOperationCompleted(object arg) {
            if ((this.GetSponsorSellersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetSponsorSellersCompleted gets this proxy as sender.
                this.GetSponsorSellersCompleted(this, new GetSponsorSellersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetProductShop takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProductShop", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetProductShop(string str) {
            object[] results = this.Invoke("GetProductShop", new object[] {
                        str});
            // The cast keeps a null reply as null.
            return ((string)(results[0]));
        }
        
        public void GetProductShopAsync(string str) {
            // A null state is forwarded.
            this.GetProductShopAsync(str, null);
        }
        
        public void GetProductShopAsync(string str, object userState) {
            if ((this.GetProductShopOperationCompleted == null)) {
                this.GetProductShopOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductShopOperationCompleted);
            }
            // The single argument is sent asynchronously.
            this.InvokeAsync("GetProductShop", new object[] {
                        str}, this.GetProductShopOperationCompleted, userState);
        }
        
        private void OnGetProductShopOperationCompleted(object arg) {
            if ((this.GetProductShopCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetProductShopCompleted receives the completion values.
                this.GetProductShopCompleted(this, new GetProductShopCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetRandomProducts takes one string. The proxy passes the reply through, so any
        /// randomness happens on the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRandomProducts", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRandomProducts(string str) {
            object[] results = this.Invoke("GetRandomProducts", new object[] {
                        str});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void GetRandomProductsAsync(string str) {
            // This overload supplies a null state.
            this.GetRandomProductsAsync(str, null);
        }
        
        public void GetRandomProductsAsync(string str, object userState) {
            if ((this.GetRandomProductsOperationCompleted == null)) {
                this.GetRandomProductsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRandomProductsOperationCompleted);
            }
            // A fresh one-element array is sent.
            this.InvokeAsync("GetRandomProducts", new object[] {
                        str}, this.GetRandomProductsOperationCompleted, userState);
        }
        
        private void OnGetRandomProductsOperationCompleted(object arg) {
            if ((this.GetRandomProductsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetRandomProductsCompleted is raised with the four values.
                this.GetRandomProductsCompleted(this, new GetRandomProductsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetLikeProducts takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLikeProducts", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLikeProducts(string str) {
            object[] results = this.Invoke("GetLikeProducts", new object[] {
                        str});
            // Only results[0] is read.
            return ((string)(results[0]));
        }
        
        public void GetLikeProductsAsync(string str) {
            // A null state is forwarded.
            this.GetLikeProductsAsync(str, null);
        }
        
        public void GetLikeProductsAsync(string str, object userState) {
            if ((this.GetLikeProductsOperationCompleted == null)) {
                this.GetLikeProductsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLikeProductsOperationCompleted);
            }
            // The one-element array goes to InvokeAsync.
            this.InvokeAsync("GetLikeProducts", new object[] {
                        str}, this.GetLikeProductsOperationCompleted, userState);
        }
        
        private void OnGetLikeProductsOperationCompleted(object arg) {
            if ((this.GetLikeProductsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetLikeProductsCompleted gets the completion values.
                this.GetLikeProductsCompleted(this, new GetLikeProductsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// LetMeKnow takes two strings in declaration order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LetMeKnow", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LetMeKnow(string str, string str2) {
            object[] results = this.Invoke("LetMeKnow", new object[] {
                        str,
                        str2});
            // The reply string is returned as received.
            return ((string)(results[0]));
        }
        
        public void LetMeKnowAsync(string str, string str2) {
            // This overload forwards a null state.
            this.LetMeKnowAsync(str, str2, null);
        }
        
        public void LetMeKnowAsync(string str, string str2, object userState) {
            if ((this.LetMeKnowOperationCompleted == null)) {
                this.LetMeKnowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLetMeKnowOperationCompleted);
            }
            // The ordered pair is sent asynchronously.
            this.InvokeAsync("LetMeKnow", new object[] {
                        str,
                        str2}, this.LetMeKnowOperationCompleted, userState);
        }
        
        private void OnLetMeKnowOperationCompleted(object arg) {
            if ((this.LetMeKnowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // LetMeKnowCompleted receives the completion values.
                this.LetMeKnowCompleted(this, new LetMeKnowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// FullSearch takes two strings, while SearchProduct and SearchPart take one. Each is its
        /// own action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FullSearch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FullSearch(string str, string str2) {
            object[] results = this.Invoke("FullSearch", new object[] {
                        str,
                        str2});
            // The reply string at results[0] is returned.
            return ((string)(results[0]));
        }
        
        public void FullSearchAsync(string str, string str2) {
            // A null state is forwarded.
            this.FullSearchAsync(str, str2, null);
        }
        
        public void FullSearchAsync(string str, string str2, object userState) {
            if ((this.FullSearchOperationCompleted == null)) {
                this.FullSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFullSearchOperationCompleted);
            }
            // The two-element array goes to InvokeAsync.
            this.InvokeAsync("FullSearch", new object[] {
                        str,
                        str2}, this.FullSearchOperationCompleted, userState);
        }
        
        private void OnFullSearchOperationCompleted(object arg) {
            if ((this.FullSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // FullSearchCompleted is raised only when subscribed.
                this.FullSearchCompleted(this, new FullSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetPaymentList, GetPaymentListNotOk and GetPaymentListOk all take two strings but are
        /// three separate actions with separate events.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPaymentList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPaymentList(string str, string str2) {
            object[] results = this.Invoke("GetPaymentList", new object[] {
                        str,
                        str2});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void GetPaymentListAsync(string str, string str2) {
            // This overload forwards a null state.
            this.GetPaymentListAsync(str, str2, null);
        }
        
        public void GetPaymentListAsync(string str, string str2, object userState) {
            if ((this.GetPaymentListOperationCompleted == null)) {
                this.GetPaymentListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPaymentListOperationCompleted);
            }
            // The ordered pair is sent asynchronously.
            this.InvokeAsync("GetPaymentList", new object[] {
                        str,
                        str2}, this.GetPaymentListOperationCompleted, userState);
        }
        
        private void OnGetPaymentListOperationCompleted(object arg) {
            if ((this.GetPaymentListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetPaymentListCompleted gets the completion values.
                this.GetPaymentListCompleted(this, new GetPaymentListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetPaymentListNotOk sends two strings under its own action name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPaymentListNotOk", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPaymentListNotOk(string str, string str2) {
            object[] results = this.Invoke("GetPaymentListNotOk", new object[] {
                        str,
                        str2});
            // Only results[0] is read.
            return ((string)(results[0]));
        }
        
        public void GetPaymentListNotOkAsync(string str, string str2) {
            // A null state is forwarded.
            this.GetPaymentListNotOkAsync(str, str2, null);
        }
        
        public void GetPaymentListNotOkAsync(string str, string str2, object userState) {
            if ((this.GetPaymentListNotOkOperationCompleted == null)) {
                this.GetPaymentListNotOkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPaymentListNotOkOperationCompleted);
            }
            // The same two-element array as the blocking call is sent.
            this.InvokeAsync("GetPaymentListNotOk", new object[] {
                        str,
                        str2}, this.GetPaymentListNotOkOperationCompleted, userState);
        }
        
        private void OnGetPaymentListNotOkOperationCompleted(object arg) {
            if ((this.GetPaymentListNotOkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetPaymentListNotOkCompleted receives the four values.
                this.GetPaymentListNotOkCompleted(this, new GetPaymentListNotOkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetPaymentListOk sends two strings under its own action name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPaymentListOk", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPaymentListOk(string str, string str2) {
            object[] results = this.Invoke("GetPaymentListOk", new object[] {
                        str,
                        str2});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void GetPaymentListOkAsync(string str, string str2) {
            // This overload supplies a null state.
            this.GetPaymentListOkAsync(str, str2, null);
        }
        
        public void GetPaymentListOkAsync(string str, string str2, object userState) {
            if ((this.GetPaymentListOkOperationCompleted == null)) {
                this.GetPaymentListOkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPaymentListOkOperationCompleted);
            }
            // The ordered pair goes to InvokeAsync.
            this.InvokeAsync("GetPaymentListOk", new object[] {
                        str,
                        str2}, this.GetPaymentListOkOperationCompleted, userState);
        }
        
        private void OnGetPaymentListOkOperationCompleted(object arg) {
            if ((this.GetPaymentListOkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetPaymentListOkCompleted gets this proxy as sender.
                this.GetPaymentListOkCompleted(this, new GetPaymentListOkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetAmazing takes one string. The GetAmazingMaster, GetAmazingRandom and GetAmazingDetail
        /// variants below each have their own action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAmazing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAmazing(string str) {
            object[] results = this.Invoke("GetAmazing", new object[] {
                        str});
            // The reply string at results[0] is returned.
            return ((string)(results[0]));
        }
        
        public void GetAmazingAsync(string str) {
            // A null state is forwarded.
            this.GetAmazingAsync(str, null);
        }
        
        public void GetAmazingAsync(string str, object userState) {
            if ((this.GetAmazingOperationCompleted == null)) {
                this.GetAmazingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAmazingOperationCompleted);
            }
            // A fresh one-element array is sent.
            this.InvokeAsync("GetAmazing", new object[] {
                        str}, this.GetAmazingOperationCompleted, userState);
        }
        
        private void OnGetAmazingOperationCompleted(object arg) {
            if ((this.GetAmazingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetAmazingCompleted receives the completion values.
                this.GetAmazingCompleted(this, new GetAmazingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetAmazingMaster takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAmazingMaster", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAmazingMaster(string str) {
            object[] results = this.Invoke("GetAmazingMaster", new object[] {
                        str});
            // The cast keeps null as null.
            return ((string)(results[0]));
        }
        
        public void GetAmazingMasterAsync(string str) {
            // This overload forwards a null state.
            this.GetAmazingMasterAsync(str, null);
        }
        
        public void GetAmazingMasterAsync(string str, object userState) {
            if ((this.GetAmazingMasterOperationCompleted == null)) {
                this.GetAmazingMasterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAmazingMasterOperationCompleted);
            }
            // The single argument is sent asynchronously.
            this.InvokeAsync("GetAmazingMaster", new object[] {
                        str}, this.GetAmazingMasterOperationCompleted, userState);
        }
        
        private void OnGetAmazingMasterOperationCompleted(object arg) {
            if ((this.GetAmazingMasterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetAmazingMasterCompleted is raised with the four values.
                this.GetAmazingMasterCompleted(this, new GetAmazingMasterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetAmazingRandom takes one string and returns whatever string the server sends.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAmazingRandom", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAmazingRandom(string str) {
            object[] results = this.Invoke("GetAmazingRandom", new object[] {
                        str});
            // Only results[0] is read.
            return ((string)(results[0]));
        }
        
        public void GetAmazingRandomAsync(string str) {
            // A null state is forwarded.
            this.GetAmazingRandomAsync(str, null);
        }
        
        public void GetAmazingRandomAsync(string str, object userState) {
            if ((this.GetAmazingRandomOperationCompleted == null)) {
                this.GetAmazingRandomOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAmazingRandomOperationCompleted);
            }
            // The one-element array goes to InvokeAsync.
            this.InvokeAsync("GetAmazingRandom", new object[] {
                        str}, this.GetAmazingRandomOperationCompleted, userState);
        }
        
        private void OnGetAmazingRandomOperationCompleted(object arg) {
            if ((this.GetAmazingRandomCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetAmazingRandomCompleted gets the completion values.
                this.GetAmazingRandomCompleted(this, new GetAmazingRandomCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetAmazingDetail takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAmazingDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAmazingDetail(string str) {
            object[] results = this.Invoke("GetAmazingDetail", new object[] {
                        str});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void GetAmazingDetailAsync(string str) {
            // This overload supplies a null state.
            this.GetAmazingDetailAsync(str, null);
        }
        
        public void GetAmazingDetailAsync(string str, object userState) {
            if ((this.GetAmazingDetailOperationCompleted == null)) {
                this.GetAmazingDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAmazingDetailOperationCompleted);
            }
            // A fresh one-element array is sent.
            this.InvokeAsync("GetAmazingDetail", new object[] {
                        str}, this.GetAmazingDetailOperationCompleted, userState);
        }
        
        private void OnGetAmazingDetailOperationCompleted(object arg) {
            if ((this.GetAmazingDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetAmazingDetailCompleted receives the completion values.
                this.GetAmazingDetailCompleted(this, new GetAmazingDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetProductSearchHint takes one string. It mirrors DeleteProductSearchHint later in name,
        /// but the two are separate actions.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProductSearchHint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetProductSearchHint(string str) {
            object[] results = this.Invoke("GetProductSearchHint", new object[] {
                        str});
            // The reply string is returned as received.
            return ((string)(results[0]));
        }
        
        public void GetProductSearchHintAsync(string str) {
            // A null state is forwarded.
            this.GetProductSearchHintAsync(str, null);
        }
        
        public void GetProductSearchHintAsync(string str, object userState) {
            if ((this.GetProductSearchHintOperationCompleted == null)) {
                this.GetProductSearchHintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductSearchHintOperationCompleted);
            }
            // The single argument is sent asynchronously.
            this.InvokeAsync("GetProductSearchHint", new object[] {
                        str}, this.GetProductSearchHintOperationCompleted, userState);
        }
        
        private void OnGetProductSearchHintOperationCompleted(object arg) {
            if ((this.GetProductSearchHintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetProductSearchHintCompleted is raised only when subscribed.
                this.GetProductSearchHintCompleted(this, new GetProductSearchHintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetNewsSearchHint takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNewsSearchHint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNewsSearchHint(string str) {
            object[] results = this.Invoke("GetNewsSearchHint", new object[] {
                        str});
            // Only results[0] is read.
            return ((string)(results[0]));
        }
        
        public void GetNewsSearchHintAsync(string str) {
            // This overload forwards a null state.
            this.GetNewsSearchHintAsync(str, null);
        }
        
        public void GetNewsSearchHintAsync(string str, object userState) {
            if ((this.GetNewsSearchHintOperationCompleted == null)) {
                this.GetNewsSearchHintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewsSearchHintOperationCompleted);
            }
            // The one-element array goes to InvokeAsync.
            this.InvokeAsync("GetNewsSearchHint", new object[] {
                        str}, this.GetNewsSearchHintOperationCompleted, userState);
        }
        
        private void OnGetNewsSearchHintOperationCompleted(object arg) {
            if ((this.GetNewsSearchHintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetNewsSearchHintCompleted gets the four values.
                this.GetNewsSearchHintCompleted(this, new GetNewsSearchHintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetShopSearchHint takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetShopSearchHint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetShopSearchHint(string str) {
            object[] results = this.Invoke("GetShopSearchHint", new object[] {
                        str});
            // The cast keeps a null reply as null.
            return ((string)(results[0]));
        }
        
        public void GetShopSearchHintAsync(string str) {
            // A null state is forwarded.
            this.GetShopSearchHintAsync(str, null);
        }
        
        public void GetShopSearchHintAsync(string str, object userState) {
            if ((this.GetShopSearchHintOperationCompleted == null)) {
                this.GetShopSearchHintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetShopSearchHintOperationCompleted);
            }
            // A fresh one-element array is sent.
            this.InvokeAsync("GetShopSearchHint", new object[] {
                        str}, this.GetShopSearchHintOperationCompleted, userState);
        }
        
        private void OnGetShopSearchHintOperationCompleted(object arg) {
            if ((this.GetShopSearchHintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetShopSearchHintCompleted receives the completion values.
                this.GetShopSearchHintCompleted(this, new GetShopSearchHintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetAdviserSearchHint takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAdviserSearchHint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAdviserSearchHint(string str) {
            object[] results = this.Invoke("GetAdviserSearchHint", new object[] {
                        str});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void GetAdviserSearchHintAsync(string str) {
            // This overload supplies a null state.
            this.GetAdviserSearchHintAsync(str, null);
        }
        
        public void GetAdviserSearchHintAsync(string str, object userState) {
            if ((this.GetAdviserSearchHintOperationCompleted == null)) {
                this.GetAdviserSearchHintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdviserSearchHintOperationCompleted);
            }
            // The single argument is sent asynchronously.
            this.InvokeAsync("GetAdviserSearchHint", new object[] {
                        str}, this.GetAdviserSearchHintOperationCompleted, userState);
        }
        
        private void OnGetAdviserSearchHintOperationCompleted(object arg) {
            if ((this.GetAdviserSearchHintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetAdviserSearchHintCompleted gets this proxy as sender.
                this.GetAdviserSearchHintCompleted(this, new GetAdviserSearchHintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AdvancedSearchProduct takes a single string, so any search criteria must be packed into
        /// that one value by the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AdvancedSearchProduct", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AdvancedSearchProduct(string str) {
            object[] results = this.Invoke("AdvancedSearchProduct", new object[] {
                        str});
            // Only results[0] is read.
            return ((string)(results[0]));
        }
        
        public void AdvancedSearchProductAsync(string str) {
            // A null state is forwarded.
            this.AdvancedSearchProductAsync(str, null);
        }
        
        public void AdvancedSearchProductAsync(string str, object userState) {
            if ((this.AdvancedSearchProductOperationCompleted == null)) {
                this.AdvancedSearchProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdvancedSearchProductOperationCompleted);
            }
            // The one-element array goes to InvokeAsync.
            this.InvokeAsync("AdvancedSearchProduct", new object[] {
                        str}, this.AdvancedSearchProductOperationCompleted, userState);
        }
        
        private void OnAdvancedSearchProductOperationCompleted(object arg) {
            if ((this.AdvancedSearchProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AdvancedSearchProductCompleted receives the completion values.
                this.AdvancedSearchProductCompleted(this, new AdvancedSearchProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AdvancedSearchCafeNews also takes a single string under its own action name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AdvancedSearchCafeNews", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AdvancedSearchCafeNews(string str) {
            object[] results = this.Invoke("AdvancedSearchCafeNews", new object[] {
                        str});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void AdvancedSearchCafeNewsAsync(string str) {
            // This overload forwards a null state.
            this.AdvancedSearchCafeNewsAsync(str, null);
        }
        
        public void AdvancedSearchCafeNewsAsync(string str, object userState) {
            if ((this.AdvancedSearchCafeNewsOperationCompleted == null)) {
                this.AdvancedSearchCafeNewsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdvancedSearchCafeNewsOperationCompleted);
            }
            // A fresh one-element array is sent.
            this.InvokeAsync("AdvancedSearchCafeNews", new object[] {
                        str}, this.AdvancedSearchCafeNewsOperationCompleted, userState);
        }
        
        private void OnAdvancedSearchCafeNewsOperationCompleted(object arg) {
            if ((this.AdvancedSearchCafeNewsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AdvancedSearchCafeNewsCompleted is raised with the four values.
                this.AdvancedSearchCafeNewsCompleted(this, new AdvancedSearchCafeNewsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AdvancedSearchShops takes one string, the same shape as the two advanced searches above.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AdvancedSearchShops", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AdvancedSearchShops(string str) {
            object[] results = this.Invoke("AdvancedSearchShops", new object[] {
                        str});
            // The reply string at results[0] is returned.
            return ((string)(results[0]));
        }
        
        public void AdvancedSearchShopsAsync(string str) {
            // A null state is forwarded.
            this.AdvancedSearchShopsAsync(str, null);
        }
        
        public void AdvancedSearchShopsAsync(string str, object userState) {
            if ((this.AdvancedSearchShopsOperationCompleted == null)) {
                this.AdvancedSearchShopsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdvancedSearchShopsOperationCompleted);
            }
            // The single argument is sent asynchronously.
            this.InvokeAsync("AdvancedSearchShops", new object[] {
                        str}, this.AdvancedSearchShopsOperationCompleted, userState);
        }
        
        private void OnAdvancedSearchShopsOperationCompleted(object arg) {
            if ((this.AdvancedSearchShopsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AdvancedSearchShopsCompleted gets the completion values.
                this.AdvancedSearchShopsCompleted(this, new AdvancedSearchShopsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// LoginRegisterWithMobile takes one string and is a distinct action from UserLoginNew and
        /// RegisterUser.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoginRegisterWithMobile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LoginRegisterWithMobile(string str) {
            object[] results = this.Invoke("LoginRegisterWithMobile", new object[] {
                        str});
            // The reply string is returned as received.
            return ((string)(results[0]));
        }
        
        public void LoginRegisterWithMobileAsync(string str) {
            // This overload supplies a null state.
            this.LoginRegisterWithMobileAsync(str, null);
        }
        
        public void LoginRegisterWithMobileAsync(string str, object userState) {
            if ((this.LoginRegisterWithMobileOperationCompleted == null)) {
                this.LoginRegisterWithMobileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginRegisterWithMobileOperationCompleted);
            }
            // The one-element array goes to InvokeAsync.
            this.InvokeAsync("LoginRegisterWithMobile", new object[] {
                        str}, this.LoginRegisterWithMobileOperationCompleted, userState);
        }
        
        private void OnLoginRegisterWithMobileOperationCompleted(object arg) {
            if ((this.LoginRegisterWithMobileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // LoginRegisterWithMobileCompleted receives the completion values.
                this.LoginRegisterWithMobileCompleted(this, new LoginRegisterWithMobileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetAccessUser takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccessUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAccessUser(string str) {
            object[] results = this.Invoke("GetAccessUser", new object[] {
                        str});
            // Only results[0] is read.
            return ((string)(results[0]));
        }
        
        public void GetAccessUserAsync(string str) {
            // A null state is forwarded.
            this.GetAccessUserAsync(str, null);
        }
        
        public void GetAccessUserAsync(string str, object userState) {
            if ((this.GetAccessUserOperationCompleted == null)) {
                this.GetAccessUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccessUserOperationCompleted);
            }
            // A fresh one-element array is sent.
            this.InvokeAsync("GetAccessUser", new object[] {
                        str}, this.GetAccessUserOperationCompleted, userState);
        }
        
        private void OnGetAccessUserOperationCompleted(object arg) {
            if ((this.GetAccessUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetAccessUserCompleted is raised only when subscribed.
                this.GetAccessUserCompleted(this, new GetAccessUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SendOtp takes one string. The blocking form returns once the server has replied, with
        /// its reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendOtp", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendOtp(string str) {
            object[] results = this.Invoke("SendOtp", new object[] {
                        str});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void SendOtpAsync(string str) {
            // This overload forwards a null state.
            this.SendOtpAsync(str, null);
        }
        
        public void SendOtpAsync(string str, object userState) {
            if ((this.SendOtpOperationCompleted == null)) {
                this.SendOtpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendOtpOperationCompleted);
            }
            // The single argument is sent asynchronously.
            this.InvokeAsync("SendOtp", new object[] {
                        str}, this.SendOtpOperationCompleted, userState);
        }
        
        private void OnSendOtpOperationCompleted(object arg) {
            if ((this.SendOtpCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // SendOtpCompleted gets the four completion values.
                this.SendOtpCompleted(this, new SendOtpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// DeleteProductSearchHint takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteProductSearchHint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteProductSearchHint(string str) {
            object[] results = this.Invoke("DeleteProductSearchHint", new object[] {
                        str});
            // The cast keeps null as null.
            return ((string)(results[0]));
        }
        
        public void DeleteProductSearchHintAsync(string str) {
            // A null state is forwarded.
            this.DeleteProductSearchHintAsync(str, null);
        }
        
        public void DeleteProductSearchHintAsync(string str, object userState) {
            if ((this.DeleteProductSearchHintOperationCompleted == null)) {
                this.DeleteProductSearchHintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteProductSearchHintOperationCompleted);
            }
            // The one-element array goes to InvokeAsync.
            this.InvokeAsync("DeleteProductSearchHint", new object[] {
                        str}, this.DeleteProductSearchHintOperationCompleted, userState);
        }
        
        private void OnDeleteProductSearchHintOperationCompleted(object arg) {
            if ((this.DeleteProductSearchHintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // DeleteProductSearchHintCompleted receives the completion values.
                this.DeleteProductSearchHintCompleted(this, new DeleteProductSearchHintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// DeleteShopSearchHint takes one string under its own action name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteShopSearchHint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteShopSearchHint(string str) {
            object[] results = this.Invoke("DeleteShopSearchHint", new object[] {
                        str});
            // Only results[0] is read.
            return ((string)(results[0]));
        }
        
        public void DeleteShopSearchHintAsync(string str) {
            // This overload supplies a null state.
            this.DeleteShopSearchHintAsync(str, null);
        }
        
        public void DeleteShopSearchHintAsync(string str, object userState) {
            if ((this.DeleteShopSearchHintOperationCompleted == null)) {
                this.DeleteShopSearchHintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteShopSearchHintOperationCompleted);
            }
            // A fresh one-element array is sent.
            this.InvokeAsync("DeleteShopSearchHint", new object[] {
                        str}, this.DeleteShopSearchHintOperationCompleted, userState);
        }
        
        private void OnDeleteShopSearchHintOperationCompleted(object arg) {
            if ((this.DeleteShopSearchHintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // DeleteShopSearchHintCompleted gets this proxy as sender.
                this.DeleteShopSearchHintCompleted(this, new DeleteShopSearchHintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// DeleteNewsSearchHint takes one string under its own action name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteNewsSearchHint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteNewsSearchHint(string str) {
            object[] results = this.Invoke("DeleteNewsSearchHint", new object[] {
                        str});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void DeleteNewsSearchHintAsync(string str) {
            // A null state is forwarded.
            this.DeleteNewsSearchHintAsync(str, null);
        }
        
        public void DeleteNewsSearchHintAsync(string str, object userState) {
            if ((this.DeleteNewsSearchHintOperationCompleted == null)) {
                this.DeleteNewsSearchHintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteNewsSearchHintOperationCompleted);
            }
            // The single argument is sent asynchronously.
            this.InvokeAsync("DeleteNewsSearchHint", new object[] {
                        str}, this.DeleteNewsSearchHintOperationCompleted, userState);
        }
        
        private void OnDeleteNewsSearchHintOperationCompleted(object arg) {
            if ((this.DeleteNewsSearchHintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // DeleteNewsSearchHintCompleted receives the completion values.
                this.DeleteNewsSearchHintCompleted(this, new DeleteNewsSearchHintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetInviter and SetInviter both take one string but are separate actions.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetInviter", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetInviter(string str) {
            object[] results = this.Invoke("GetInviter", new object[] {
                        str});
            // The reply string at results[0] is returned.
            return ((string)(results[0]));
        }
        
        public void GetInviterAsync(string str) {
            // This overload forwards a null state.
            this.GetInviterAsync(str, null);
        }
        
        public void GetInviterAsync(string str, object userState) {
            if ((this.GetInviterOperationCompleted == null)) {
                this.GetInviterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInviterOperationCompleted);
            }
            // The one-element array goes to InvokeAsync.
            this.InvokeAsync("GetInviter", new object[] {
                        str}, this.GetInviterOperationCompleted, userState);
        }
        
        private void OnGetInviterOperationCompleted(object arg) {
            if ((this.GetInviterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetInviterCompleted is raised with the four values.
                this.GetInviterCompleted(this, new GetInviterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SetInviter takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetInviter", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SetInviter(string str) {
            object[] results = this.Invoke("SetInviter", new object[] {
                        str});
            // Only results[0] is read.
            return ((string)(results[0]));
        }
        
        public void SetInviterAsync(string str) {
            // A null state is forwarded.
            this.SetInviterAsync(str, null);
        }
        
        public void SetInviterAsync(string str, object userState) {
            if ((this.SetInviterOperationCompleted == null)) {
                this.SetInviterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetInviterOperationCompleted);
            }
            // A fresh one-element array is sent.
            this.InvokeAsync("SetInviter", new object[] {
                        str}, this.SetInviterOperationCompleted, userState);
        }
        
        private void OnSetInviterOperationCompleted(object arg) {
            if ((this.SetInviterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // SetInviterCompleted gets the completion values.
                this.SetInviterCompleted(this, new SetInviterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetAwaitingProductComments takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAwaitingProductComments", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAwaitingProductComments(string str) {
            object[] results = this.Invoke("GetAwaitingProductComments", new object[] {
                        str});
            // The reply string is returned as received.
            return ((string)(results[0]));
        }
        
        public void GetAwaitingProductCommentsAsync(string str) {
            // This overload supplies a null state.
            this.GetAwaitingProductCommentsAsync(str, null);
        }
        
        public void GetAwaitingProductCommentsAsync(string str, object userState) {
            if ((this.GetAwaitingProductCommentsOperationCompleted == null)) {
                this.GetAwaitingProductCommentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAwaitingProductCommentsOperationCompleted);
            }
            // The single argument is sent asynchronously.
            this.InvokeAsync("GetAwaitingProductComments", new object[] {
                        str}, this.GetAwaitingProductCommentsOperationCompleted, userState);
        }
        
        private void OnGetAwaitingProductCommentsOperationCompleted(object arg) {
            if ((this.GetAwaitingProductCommentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetAwaitingProductCommentsCompleted is raised only when subscribed.
                this.GetAwaitingProductCommentsCompleted(this, new GetAwaitingProductCommentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetMyProductComments takes one string under its own action name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMyProductComments", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMyProductComments(string str) {
            object[] results = this.Invoke("GetMyProductComments", new object[] {
                        str});
            // The cast keeps null as null.
            return ((string)(results[0]));
        }
        
        public void GetMyProductCommentsAsync(string str) {
            // A null state is forwarded.
            this.GetMyProductCommentsAsync(str, null);
        }
        
        public void GetMyProductCommentsAsync(string str, object userState) {
            if ((this.GetMyProductCommentsOperationCompleted == null)) {
                this.GetMyProductCommentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMyProductCommentsOperationCompleted);
            }
            // The one-element array goes to InvokeAsync.
            this.InvokeAsync("GetMyProductComments", new object[] {
                        str}, this.GetMyProductCommentsOperationCompleted, userState);
        }
        
        private void OnGetMyProductCommentsOperationCompleted(object arg) {
            if ((this.GetMyProductCommentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetMyProductCommentsCompleted receives the completion values.
                this.GetMyProductCommentsCompleted(this, new GetMyProductCommentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SetProductCommentNew takes one string and returns the reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetProductCommentNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SetProductCommentNew(string str) {
            object[] results = this.Invoke("SetProductCommentNew", new object[] {
                        str});
            // Only results[0] is read.
            return ((string)(results[0]));
        }
        
        public void SetProductCommentNewAsync(string str) {
            // This overload forwards a null state.
            this.SetProductCommentNewAsync(str, null);
        }
        
        public void SetProductCommentNewAsync(string str, object userState) {
            if ((this.SetProductCommentNewOperationCompleted == null)) {
                this.SetProductCommentNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetProductCommentNewOperationCompleted);
            }
            // A fresh one-element array is sent.
            this.InvokeAsync("SetProductCommentNew", new object[] {
                        str}, this.SetProductCommentNewOperationCompleted, userState);
        }
        
        private void OnSetProductCommentNewOperationCompleted(object arg) {
            if ((this.SetProductCommentNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // SetProductCommentNewCompleted gets this proxy as sender.
                this.SetProductCommentNewCompleted(this, new SetProductCommentNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetUserAddress takes one string. AddUserAddress, EditUserAddress and DelUserAddress
        /// below take two strings each.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserAddress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserAddress(string str) {
            object[] results = this.Invoke("GetUserAddress", new object[] {
                        str});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void GetUserAddressAsync(string str) {
            // A null state is forwarded.
            this.GetUserAddressAsync(str, null);
        }
        
        public void GetUserAddressAsync(string str, object userState) {
            if ((this.GetUserAddressOperationCompleted == null)) {
                this.GetUserAddressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserAddressOperationCompleted);
            }
            // The single argument is sent asynchronously.
            this.InvokeAsync("GetUserAddress", new object[] {
                        str}, this.GetUserAddressOperationCompleted, userState);
        }
        
        private void OnGetUserAddressOperationCompleted(object arg) {
            if ((this.GetUserAddressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetUserAddressCompleted receives the completion values.
                this.GetUserAddressCompleted(this, new GetUserAddressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AddUserAddress takes two strings, sent as str then str2.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddUserAddress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddUserAddress(string str, string str2) {
            object[] results = this.Invoke("AddUserAddress", new object[] {
                        str,
                        str2});
            // The reply string at results[0] is returned.
            return ((string)(results[0]));
        }
        
        public void AddUserAddressAsync(string str, string str2) {
            // This overload supplies a null state.
            this.AddUserAddressAsync(str, str2, null);
        }
        
        public void AddUserAddressAsync(string str, string str2, object userState) {
            if ((this.AddUserAddressOperationCompleted == null)) {
                this.AddUserAddressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddUserAddressOperationCompleted);
            }
            // The ordered pair goes to InvokeAsync.
            this.InvokeAsync("AddUserAddress", new object[] {
                        str,
                        str2}, this.AddUserAddressOperationCompleted, userState);
        }
        
        private void OnAddUserAddressOperationCompleted(object arg) {
            if ((this.AddUserAddressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AddUserAddressCompleted is raised with the four values.
                this.AddUserAddressCompleted(this, new AddUserAddressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// EditUserAddress takes two strings in declaration order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditUserAddress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EditUserAddress(string str, string str2) {
            object[] results = this.Invoke("EditUserAddress", new object[] {
                        str,
                        str2});
            // Only results[0] is read.
            return ((string)(results[0]));
        }
        
        public void EditUserAddressAsync(string str, string str2) {
            // A null state is forwarded.
            this.EditUserAddressAsync(str, str2, null);
        }
        
        public void EditUserAddressAsync(string str, string str2, object userState) {
            if ((this.EditUserAddressOperationCompleted == null)) {
                this.EditUserAddressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditUserAddressOperationCompleted);
            }
            // The same two-element array as the blocking call is sent.
            this.InvokeAsync("EditUserAddress", new object[] {
                        str,
                        str2}, this.EditUserAddressOperationCompleted, userState);
        }
        
        private void OnEditUserAddressOperationCompleted(object arg) {
            if ((this.EditUserAddressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // EditUserAddressCompleted gets the completion values.
                this.EditUserAddressCompleted(this, new EditUserAddressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// DelUserAddress takes two strings. Each call sends one request; the proxy does not retry.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DelUserAddress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DelUserAddress(string str, string str2) {
            object[] results = this.Invoke("DelUserAddress", new object[] {
                        str,
                        str2});
            // The reply string is returned as received.
            return ((string)(results[0]));
        }
        
        public void DelUserAddressAsync(string str, string str2) {
            // This overload forwards a null state.
            this.DelUserAddressAsync(str, str2, null);
        }
        
        public void DelUserAddressAsync(string str, string str2, object userState) {
            if ((this.DelUserAddressOperationCompleted == null)) {
                this.DelUserAddressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelUserAddressOperationCompleted);
            }
            // The ordered pair is sent asynchronously.
            this.InvokeAsync("DelUserAddress", new object[] {
                        str,
                        str2}, this.DelUserAddressOperationCompleted, userState);
        }
        
        private void OnDelUserAddressOperationCompleted(object arg) {
            if ((this.DelUserAddressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // DelUserAddressCompleted receives the completion values.
                this.DelUserAddressCompleted(this, new DelUserAddressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SliderClickAppCounter takes one string and, like every operation here, still waits for a
        /// string reply in its blocking form.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SliderClickAppCounter", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SliderClickAppCounter(string str) {
            object[] results = this.Invoke("SliderClickAppCounter", new object[] {
                        str});
            // The reply string is returned unchanged.
            return ((string)(results[0]));
        }
        
        public void SliderClickAppCounterAsync(string str) {
            // A null state is forwarded.
            this.SliderClickAppCounterAsync(str, null);
        }
        
        public void SliderClickAppCounterAsync(string str, object userState) {
            if ((this.SliderClickAppCounterOperationCompleted == null)) {
                this.SliderClickAppCounterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSliderClickAppCounterOperationCompleted);
            }
            // The one-element array goes to InvokeAsync, which returns without waiting for the
            // server.
            this.InvokeAsync("SliderClickAppCounter", new object[] {
                        str}, this.SliderClickAppCounterOperationCompleted, userState);
        }
        
        private void OnSliderClickAppCounterOperationCompleted(object arg) {
            if ((this.SliderClickAppCounterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // SliderClickAppCounterCompleted is raised only when subscribed.
                this.SliderClickAppCounterCompleted(this, new SliderClickAppCounterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both parameters are doubles, so they are sent as numbers, not text.
        /// AddressByGeoLocation(1.5, 2.25) sends str as 1.5 and str2 as 2.25. Swapping the
        /// arguments sends each number under the other's element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddressByGeoLocation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddressByGeoLocation(double str, double str2) {
            // Both doubles are boxed into the array in declaration order. The XML serializer
            // writes doubles in invariant format, so the device culture does not change the
            // decimal separator.
            object[] results = this.Invoke("AddressByGeoLocation", new object[] {
                        str,
                        str2});
            // The reply is a string even though the inputs are numbers.
            return ((string)(results[0]));
        }
        
        public void AddressByGeoLocationAsync(double str, double str2) {
            // The double types are kept through the overload chain with a null state.
            this.AddressByGeoLocationAsync(str, str2, null);
        }
        
        public void AddressByGeoLocationAsync(double str, double str2, object userState) {
            if ((this.AddressByGeoLocationOperationCompleted == null)) {
                this.AddressByGeoLocationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddressByGeoLocationOperationCompleted);
            }
            // The same ordered pair of boxed doubles is sent asynchronously.
            this.InvokeAsync("AddressByGeoLocation", new object[] {
                        str,
                        str2}, this.AddressByGeoLocationOperationCompleted, userState);
        }
        
        private void OnAddressByGeoLocationOperationCompleted(object arg) {
            if ((this.AddressByGeoLocationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AddressByGeoLocationCompleted gets this proxy as sender and the completion
                // values.
                this.AddressByGeoLocationCompleted(this, new AddressByGeoLocationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This handler converts the library's completion data into
        /// GetMessageCatsCompletedEventArgs and raises GetMessageCatsCompleted, the same way as the
        /// handlers above.
        /// </summary>
        private void OnGetMessageCatsOperationCompleted(object arg) {
            // With no subscriber, the completion is dropped here.
            if ((this.GetMessageCatsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four completion values are forwarded unchanged.
                this.GetMessageCatsCompleted(this, new GetMessageCatsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This method reports whether a URL string names the host localhost on port 1024 or
        /// higher. Null or empty input returns false before any parsing.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            // Null and empty are rejected first so no Uri is built from them, since that
            // construction would throw.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // System.Uri accepts only an absolute URI here. A relative or malformed string throws
            // UriFormatException, which this method does not catch, so callers get the exception
            // rather than false.
            System.Uri wsUri = new System.Uri(url);
            // Both tests must pass. A URL with host localhost and port 8080 gives Port 8080 and a
            // case-insensitive host match, so the result is true. The same host with no port uses
            // the scheme default, 80 for http, and returns false.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            // This return covers every absolute URI that fails either test, including a loopback
            // address written as an IP rather than the name localhost.
            return false;
        }
    }
}
