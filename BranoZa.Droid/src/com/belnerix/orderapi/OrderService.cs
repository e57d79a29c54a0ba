/*
 * Turns one SOAP web service into a typed client with 35 remote operations. Each operation has
 * three parts. A blocking method passes its string arguments to SoapHttpClientProtocol.Invoke and
 * returns the first result as a string. Async overloads start the same call through InvokeAsync. A
 * private handler turns the completion into that operation's Completed event. The operations
 * differ only in name and in taking one, two or three strings. Shared state is the endpoint
 * address, a flag that keeps default credentials in step between the Url and UseDefaultCredentials
 * properties, and one lazily built callback delegate per operation.
 */
#pragma warning disable 1591

namespace BranoZa.Droid.com.belnerix.orderapi {
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members instead of into them. The
    /// designer category keeps the type out of the visual designer. WebServiceBinding ties the
    /// class to the binding named OrderServiceSoap. Its namespace must equal the request and
    /// response namespaces in every SoapDocumentMethod attribute below, or the XML elements are
    /// qualified differently from the service contract. The base class supplies Invoke,
    /// InvokeAsync, CancelAsync, Timeout and the credential and Url members this type builds on.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="OrderServiceSoap", Namespace="http://tempuri.org/")]
    public class OrderService : global::System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Cached completion delegate for GetOrderCatAsync. It stays null until the first async
        /// call binds it to OnGetOrderCatOperationCompleted. Every later call reuses that same
        /// delegate rather than allocating another. InvokeAsync calls it once per call, whether the
        /// call ends with a result, a fault or a cancellation.
        /// </summary>
        private global::System.Threading.SendOrPostCallback GetOrderCatOperationCompleted;
        
        /// <summary>
        /// Follows the same lazy pattern as the field above, paired only with
        /// GetMyOrderCommentsAsync. No callback field is read by more than one operation, so calls
        /// to different operations never reach each other's handlers.
        /// </summary>
        private global::System.Threading.SendOrPostCallback GetMyOrderCommentsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderCatWithCustomImageOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderShopCatOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback SetOrderCommentOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderCommentWithProductOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderCommentWithShopOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderCommentWithFactorOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetShopRateBaseOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetShopTimeOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetTableTimeOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetFreeDaysOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetShopTimeWithFreeOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetShopSurveyOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderShopWhithIdOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback IsShopUserOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetUserShopOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetShopSurveyVotingOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetShopSettingOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderAddOneOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderBasketOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderBasketFinalOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback BuyOrderOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback ReBuyOrderOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback BuyOrderNewOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderCouponOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderCouponWithBasketOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderSponsorShopsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderSpShopsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback AddDiscountOrderCodeOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback OrderPayCallBackOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback AdvancedSearchOrdersOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOrderSearchHintOperationCompleted;
        
        /// <summary>
        /// Last per-operation callback field. Adding an operation needs a matching field, event,
        /// blocking method, two Async overloads and a handler. All of them are tied together by the
        /// same operation name string.
        /// </summary>
        private global::System.Threading.SendOrPostCallback DeleteOrderSearchHintOperationCompleted;
        
        /// <summary>
        /// Records whether the UseDefaultCredentials setting counts as the caller's own choice. The
        /// constructor sets it to true for any endpoint that is not localhost on port 1024 or
        /// above, and to false otherwise. This class's UseDefaultCredentials setter always sets it
        /// to true. Nothing ever sets it back to false. The Url setter reads it to decide whether
        /// leaving a local endpoint should also turn default credentials off.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <summary>
        /// Assigns the fixed HTTPS endpoint through the Url setter first, because the local check
        /// that follows reads this.Url. For the built-in address, the host is not localhost and the
        /// implied port is 443, so the check returns false and only the else branch runs. The flag
        /// therefore starts as true.
        /// </summary>
        public OrderService() {
            this.Url = "https://api.orders-backend.example/orderservice.asmx";
            // Only a localhost address on port 1024 or higher reaches this branch. It turns
            // default credentials on but leaves the flag false. The setting then counts as
            // automatic, so a later move to a non-local Url can switch it off again.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                // Goes through this class's setter, which sets the flag to true. That is why the
                // flag is written as false on the next line, after this assignment and not before
                // it.
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // Marks the credential choice as explicit even though nothing was assigned. For a
                // client built with a non-local endpoint, the Url setter's clearing rule can
                // therefore never fire, whatever addresses are set later.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <summary>
        /// Hides the base Url so that a change of endpoint can adjust credentials before the new
        /// address is stored. Because it is declared with new rather than override, code holding
        /// this object as SoapHttpClientProtocol or WebClientProtocol calls the base setter and
        /// skips this logic entirely.
        /// </summary>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                // All three conditions must hold: the old address is localhost on a port of 1024
                // or higher, UseDefaultCredentials was never set through this class, and the new
                // value is not such an address. Example: a client on localhost port 8080 that is
                // moved to a remote host loses default credentials. Moved to localhost port 9000
                // instead, it keeps them. When the first two conditions hold, parsing value can
                // throw UriFormatException, and then nothing is assigned.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // Writes the base property directly so the flag stays false. Going through
                    // this class's setter would mark the value as explicit and stop any later
                    // automatic change.
                    base.UseDefaultCredentials = false;
                }
                // Stored only after the check above. That check had to read base.Url while it
                // still held the old address, so swapping these two steps would compare the new
                // URL with itself.
                base.Url = value;
            }
        }
        
        /// <summary>
        /// Hides the base property so that every assignment, true or false, also marks the choice
        /// as explicit. After one assignment through this property, the Url setter never changes
        /// the credential setting again. Reading the property returns the base value and leaves the
        /// flag alone.
        /// </summary>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <summary>
        /// Raised by OnGetOrderCatOperationCompleted when a GetOrderCatAsync call ends. A handler
        /// must be attached before that moment: one added later misses the completion. With no
        /// handler at all, the outcome, including any error, is dropped. The UserState in the
        /// arguments tells apart several GetOrderCat calls that are running at once.
        /// </summary>
        public event GetOrderCatCompletedEventHandler GetOrderCatCompleted;
        
        public event GetMyOrderCommentsCompletedEventHandler GetMyOrderCommentsCompleted;
        
        public event GetOrderCatWithCustomImageCompletedEventHandler GetOrderCatWithCustomImageCompleted;
        
        public event GetOrderShopCatCompletedEventHandler GetOrderShopCatCompleted;
        
        public event GetOrderCompletedEventHandler GetOrderCompleted;
        
        public event SetOrderCommentCompletedEventHandler SetOrderCommentCompleted;
        
        public event GetOrderCommentWithProductCompletedEventHandler GetOrderCommentWithProductCompleted;
        
        public event GetOrderCommentWithShopCompletedEventHandler GetOrderCommentWithShopCompleted;
        
        public event GetOrderCommentWithFactorCompletedEventHandler GetOrderCommentWithFactorCompleted;
        
        public event GetShopRateBaseCompletedEventHandler GetShopRateBaseCompleted;
        
        public event GetShopTimeCompletedEventHandler GetShopTimeCompleted;
        
        public event GetTableTimeCompletedEventHandler GetTableTimeCompleted;
        
        public event GetFreeDaysCompletedEventHandler GetFreeDaysCompleted;
        
        public event GetShopTimeWithFreeCompletedEventHandler GetShopTimeWithFreeCompleted;
        
        public event GetShopSurveyCompletedEventHandler GetShopSurveyCompleted;
        
        public event GetOrderShopWhithIdCompletedEventHandler GetOrderShopWhithIdCompleted;
        
        public event IsShopUserCompletedEventHandler IsShopUserCompleted;
        
        public event GetUserShopCompletedEventHandler GetUserShopCompleted;
        
        public event GetShopSurveyVotingCompletedEventHandler GetShopSurveyVotingCompleted;
        
        public event GetShopSettingCompletedEventHandler GetShopSettingCompleted;
        
        public event GetOrderAddOneCompletedEventHandler GetOrderAddOneCompleted;
        
        public event GetOrderBasketCompletedEventHandler GetOrderBasketCompleted;
        
        public event GetOrderBasketFinalCompletedEventHandler GetOrderBasketFinalCompleted;
        
        /// <summary>
        /// Like every Completed event here, it is raised through the SynchronizationContext that
        /// was current when BuyOrderAsync started. A handler may therefore run on the thread that
        /// started the call. If no context was current, it runs on a thread-pool thread.
        /// </summary>
        public event BuyOrderCompletedEventHandler BuyOrderCompleted;
        
        public event ReBuyOrderCompletedEventHandler ReBuyOrderCompleted;
        
        public event BuyOrderNewCompletedEventHandler BuyOrderNewCompleted;
        
        public event GetOrderCouponCompletedEventHandler GetOrderCouponCompleted;
        
        public event GetOrderCouponWithBasketCompletedEventHandler GetOrderCouponWithBasketCompleted;
        
        public event GetOrderSponsorShopsCompletedEventHandler GetOrderSponsorShopsCompleted;
        
        public event GetOrderSpShopsCompletedEventHandler GetOrderSpShopsCompleted;
        
        public event AddDiscountOrderCodeCompletedEventHandler AddDiscountOrderCodeCompleted;
        
        public event OrderPayCallBackCompletedEventHandler OrderPayCallBackCompleted;
        
        public event AdvancedSearchOrdersCompletedEventHandler AdvancedSearchOrdersCompleted;
        
        public event GetOrderSearchHintCompletedEventHandler GetOrderSearchHintCompleted;
        
        /// <summary>
        /// Last event of the set. The events share no state, so subscribing to one never changes
        /// how another operation's calls complete.
        /// </summary>
        public event DeleteOrderSearchHintCompletedEventHandler DeleteOrderSearchHintCompleted;
        
        /// <summary>
        /// Maps GetOrderCat to a document/literal wrapped SOAP call. The action header and the
        /// wrapper element names come from this attribute. The request wrapper holds one child
        /// element per parameter, named after the parameter, here str. Renaming the C# parameter
        /// changes the XML on the wire. The method blocks the calling thread until the response
        /// arrives or the inherited Timeout runs out.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderCat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderCat(string str) {
            // Invoke looks up this method's SOAP metadata by the name string, so the literal must
            // equal the C# method name. The array supplies the arguments in declared parameter
            // order. A SOAP fault is thrown from here as SoapException, and transport failures
            // such as timeouts arrive as WebException.
            object[] results = this.Invoke("GetOrderCat", new object[] {
                        str});
            // The response holds exactly one return value, so results[0] is the whole answer. A
            // nil return element comes back as null, and the cast passes that null on to the
            // caller. The string is handed over as it is and is never parsed in this class.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState. The call still runs and still raises GetOrderCatCompleted, but
        /// it has no userState of its own to hand to CancelAsync, and its event arguments cannot be
        /// told apart from other null-state calls.
        /// </summary>
        public void GetOrderCatAsync(string str) {
            this.GetOrderCatAsync(str, null);
        }
        
        /// <summary>
        /// Starts GetOrderCat without blocking and returns at once. userState is carried untouched
        /// to the Completed event, and CancelAsync uses it to find this call later.
        /// </summary>
        public void GetOrderCatAsync(string str, object userState) {
            // Building the delegate lazily means a client that only makes blocking calls never
            // allocates it. Once set, the field is never cleared.
            if ((this.GetOrderCatOperationCompleted == null)) {
                this.GetOrderCatOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderCatOperationCompleted);
            }
            // Uses the same operation name and argument order as the blocking GetOrderCat. The
            // cached delegate makes OnGetOrderCatOperationCompleted run for every outcome of this
            // call.
            this.InvokeAsync("GetOrderCat", new object[] {
                        str}, this.GetOrderCatOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class's completion argument into the typed event arguments, copying
        /// Results, Error, Cancelled and UserState exactly as they arrive. On a fault, Error
        /// carries the exception. On a cancellation, Cancelled is true.
        /// </summary>
        private void OnGetOrderCatOperationCompleted(object arg) {
            // The subscriber check happens at completion time, not when the call starts, so the
            // handlers attached by then are the ones that run.
            if ((this.GetOrderCatCompleted != null)) {
                // InvokeAsync passes an InvokeCompletedEventArgs to the callback it was given, so
                // this cast matches the argument for every call started by GetOrderCatAsync.
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this client, so one handler method can serve several OrderService
                // instances and still tell which one finished.
                this.GetOrderCatCompleted(this, new GetOrderCatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same single-argument shape as GetOrderCat. The action, the wrapper names and the Invoke
        /// literals must stay identical to each other and to the C# method name.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMyOrderComments", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMyOrderComments(string str) {
            object[] results = this.Invoke("GetMyOrderComments", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetMyOrderCommentsAsync(string str) {
            this.GetMyOrderCommentsAsync(str, null);
        }
        
        /// <summary>
        /// The callback field is checked and set without a lock. Each Async method only needs its
        /// own field to end up non-null before InvokeAsync runs.
        /// </summary>
        public void GetMyOrderCommentsAsync(string str, object userState) {
            if ((this.GetMyOrderCommentsOperationCompleted == null)) {
                this.GetMyOrderCommentsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetMyOrderCommentsOperationCompleted);
            }
            this.InvokeAsync("GetMyOrderComments", new object[] {
                        str}, this.GetMyOrderCommentsOperationCompleted, userState);
        }
        
        private void OnGetMyOrderCommentsOperationCompleted(object arg) {
            if ((this.GetMyOrderCommentsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds GetMyOrderCommentsCompletedEventArgs. Each operation has its own event
                // delegate type, so a handler written for one event has to match that event's
                // argument type.
                this.GetMyOrderCommentsCompleted(this, new GetMyOrderCommentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single string in, single string out. The only difference from GetOrderCat is the action
        /// and element names this attribute gives the call.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderCatWithCustomImage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderCatWithCustomImage(string str) {
            object[] results = this.Invoke("GetOrderCatWithCustomImage", new object[] {
                        str});
            // The result is not inspected. An empty response reaches the caller as an empty
            // string, and a nil one as null.
            return ((string)(results[0]));
        }
        
        public void GetOrderCatWithCustomImageAsync(string str) {
            this.GetOrderCatWithCustomImageAsync(str, null);
        }
        
        /// <summary>
        /// Every operation keeps its own callback field, so GetOrderCatWithCustomImageAsync and
        /// GetOrderCatAsync can run at the same time on one client without crossing their events.
        /// </summary>
        public void GetOrderCatWithCustomImageAsync(string str, object userState) {
            if ((this.GetOrderCatWithCustomImageOperationCompleted == null)) {
                this.GetOrderCatWithCustomImageOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderCatWithCustomImageOperationCompleted);
            }
            this.InvokeAsync("GetOrderCatWithCustomImage", new object[] {
                        str}, this.GetOrderCatWithCustomImageOperationCompleted, userState);
        }
        
        private void OnGetOrderCatWithCustomImageOperationCompleted(object arg) {
            if ((this.GetOrderCatWithCustomImageCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderCatWithCustomImageCompleted(this, new GetOrderCatWithCustomImageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call. The attribute's action string and the name passed to Invoke below
        /// must change together if the service operation is renamed.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderShopCat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderShopCat(string str) {
            object[] results = this.Invoke("GetOrderShopCat", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetOrderShopCatAsync(string str) {
            this.GetOrderShopCatAsync(str, null);
        }
        
        public void GetOrderShopCatAsync(string str, object userState) {
            if ((this.GetOrderShopCatOperationCompleted == null)) {
                this.GetOrderShopCatOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderShopCatOperationCompleted);
            }
            this.InvokeAsync("GetOrderShopCat", new object[] {
                        str}, this.GetOrderShopCatOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per GetOrderShopCatAsync call, through the captured context, and forwards its
        /// outcome to GetOrderShopCatCompleted subscribers.
        /// </summary>
        private void OnGetOrderShopCatOperationCompleted(object arg) {
            if ((this.GetOrderShopCatCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderShopCatCompleted(this, new GetOrderShopCatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// First operation with two arguments. The wrapper element gets children str and str2, in
        /// that order.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrder(string str, string str2) {
            // The array order must match the declared parameter order. Swapping str and str2 here
            // would send each value under the other's element name.
            object[] results = this.Invoke("GetOrder", new object[] {
                        str,
                        str2});
            return ((string)(results[0]));
        }
        
        public void GetOrderAsync(string str, string str2) {
            this.GetOrderAsync(str, str2, null);
        }
        
        /// <summary>
        /// The three-argument overload keeps str and str2 in the same order as the blocking call,
        /// then adds userState last for InvokeAsync.
        /// </summary>
        public void GetOrderAsync(string str, string str2, object userState) {
            if ((this.GetOrderOperationCompleted == null)) {
                this.GetOrderOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderOperationCompleted);
            }
            this.InvokeAsync("GetOrder", new object[] {
                        str,
                        str2}, this.GetOrderOperationCompleted, userState);
        }
        
        private void OnGetOrderOperationCompleted(object arg) {
            if ((this.GetOrderCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderCompleted(this, new GetOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Although its name suggests a write, this call has the same shape as the reads: one
        /// string sent, one string returned, with no local state changed.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetOrderComment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SetOrderComment(string str) {
            // A SoapException thrown here means the service rejected or failed the request. The
            // client keeps no record of what was sent, so retries are up to the caller.
            object[] results = this.Invoke("SetOrderComment", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void SetOrderCommentAsync(string str) {
            this.SetOrderCommentAsync(str, null);
        }
        
        public void SetOrderCommentAsync(string str, object userState) {
            if ((this.SetOrderCommentOperationCompleted == null)) {
                this.SetOrderCommentOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnSetOrderCommentOperationCompleted);
            }
            this.InvokeAsync("SetOrderComment", new object[] {
                        str}, this.SetOrderCommentOperationCompleted, userState);
        }
        
        private void OnSetOrderCommentOperationCompleted(object arg) {
            if ((this.SetOrderCommentCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetOrderCommentCompleted(this, new SetOrderCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call. The response string is returned without any local processing.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderCommentWithProduct", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderCommentWithProduct(string str) {
            object[] results = this.Invoke("GetOrderCommentWithProduct", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetOrderCommentWithProductAsync(string str) {
            this.GetOrderCommentWithProductAsync(str, null);
        }
        
        public void GetOrderCommentWithProductAsync(string str, object userState) {
            if ((this.GetOrderCommentWithProductOperationCompleted == null)) {
                this.GetOrderCommentWithProductOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderCommentWithProductOperationCompleted);
            }
            // Reuses the cached delegate. Starting several GetOrderCommentWithProductAsync calls
            // at once is possible, and their completions are told apart only by the userState each
            // one was given.
            this.InvokeAsync("GetOrderCommentWithProduct", new object[] {
                        str}, this.GetOrderCommentWithProductOperationCompleted, userState);
        }
        
        private void OnGetOrderCommentWithProductOperationCompleted(object arg) {
            if ((this.GetOrderCommentWithProductCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderCommentWithProductCompleted(this, new GetOrderCommentWithProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call with the standard wrapped layout and default namespace.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderCommentWithShop", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderCommentWithShop(string str) {
            object[] results = this.Invoke("GetOrderCommentWithShop", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetOrderCommentWithShopAsync(string str) {
            this.GetOrderCommentWithShopAsync(str, null);
        }
        
        public void GetOrderCommentWithShopAsync(string str, object userState) {
            if ((this.GetOrderCommentWithShopOperationCompleted == null)) {
                this.GetOrderCommentWithShopOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderCommentWithShopOperationCompleted);
            }
            this.InvokeAsync("GetOrderCommentWithShop", new object[] {
                        str}, this.GetOrderCommentWithShopOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to GetOrderCommentWithShopCompleted. When no handler is attached,
        /// nothing is reported.
        /// </summary>
        private void OnGetOrderCommentWithShopOperationCompleted(object arg) {
            if ((this.GetOrderCommentWithShopCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderCommentWithShopCompleted(this, new GetOrderCommentWithShopCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-argument call. The wrapper element carries str then str2, matching the C# parameter
        /// order.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderCommentWithFactor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderCommentWithFactor(string str, string str2) {
            // Parameter names become element names, so both str and str2 must keep those exact
            // names to match the service's expected request elements.
            object[] results = this.Invoke("GetOrderCommentWithFactor", new object[] {
                        str,
                        str2});
            return ((string)(results[0]));
        }
        
        public void GetOrderCommentWithFactorAsync(string str, string str2) {
            this.GetOrderCommentWithFactorAsync(str, str2, null);
        }
        
        public void GetOrderCommentWithFactorAsync(string str, string str2, object userState) {
            if ((this.GetOrderCommentWithFactorOperationCompleted == null)) {
                this.GetOrderCommentWithFactorOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderCommentWithFactorOperationCompleted);
            }
            this.InvokeAsync("GetOrderCommentWithFactor", new object[] {
                        str,
                        str2}, this.GetOrderCommentWithFactorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds GetOrderCommentWithFactorCompletedEventArgs from the completion, passing the
        /// Error and Cancelled values through unchanged.
        /// </summary>
        private void OnGetOrderCommentWithFactorOperationCompleted(object arg) {
            if ((this.GetOrderCommentWithFactorCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderCommentWithFactorCompleted(this, new GetOrderCommentWithFactorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call. Like every operation here, it returns the service's answer as text
        /// for the caller to interpret.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetShopRateBase", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetShopRateBase(string str) {
            object[] results = this.Invoke("GetShopRateBase", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetShopRateBaseAsync(string str) {
            this.GetShopRateBaseAsync(str, null);
        }
        
        public void GetShopRateBaseAsync(string str, object userState) {
            if ((this.GetShopRateBaseOperationCompleted == null)) {
                this.GetShopRateBaseOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetShopRateBaseOperationCompleted);
            }
            // The argument array holds only str. userState goes to InvokeAsync separately and is
            // never sent to the server.
            this.InvokeAsync("GetShopRateBase", new object[] {
                        str}, this.GetShopRateBaseOperationCompleted, userState);
        }
        
        private void OnGetShopRateBaseOperationCompleted(object arg) {
            if ((this.GetShopRateBaseCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetShopRateBaseCompleted(this, new GetShopRateBaseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call. Its action string differs from GetShopTimeWithFree, which takes two
        /// arguments, so the two are separate operations on the service.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetShopTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetShopTime(string str) {
            object[] results = this.Invoke("GetShopTime", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetShopTimeAsync(string str) {
            this.GetShopTimeAsync(str, null);
        }
        
        public void GetShopTimeAsync(string str, object userState) {
            if ((this.GetShopTimeOperationCompleted == null)) {
                this.GetShopTimeOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetShopTimeOperationCompleted);
            }
            this.InvokeAsync("GetShopTime", new object[] {
                        str}, this.GetShopTimeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetShopTimeCompleted for each GetShopTimeAsync call that ends, whatever the
        /// outcome.
        /// </summary>
        private void OnGetShopTimeOperationCompleted(object arg) {
            if ((this.GetShopTimeCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetShopTimeCompleted(this, new GetShopTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call with the same structure as GetShopTime but its own action and element
        /// names.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTableTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetTableTime(string str) {
            object[] results = this.Invoke("GetTableTime", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetTableTimeAsync(string str) {
            this.GetTableTimeAsync(str, null);
        }
        
        public void GetTableTimeAsync(string str, object userState) {
            if ((this.GetTableTimeOperationCompleted == null)) {
                this.GetTableTimeOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetTableTimeOperationCompleted);
            }
            // Sent under the name GetTableTime. Reusing another operation's name here would route
            // the call to that operation and its callback.
            this.InvokeAsync("GetTableTime", new object[] {
                        str}, this.GetTableTimeOperationCompleted, userState);
        }
        
        private void OnGetTableTimeOperationCompleted(object arg) {
            if ((this.GetTableTimeCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTableTimeCompleted(this, new GetTableTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call. The returned string is handed over without parsing.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFreeDays", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetFreeDays(string str) {
            object[] results = this.Invoke("GetFreeDays", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetFreeDaysAsync(string str) {
            this.GetFreeDaysAsync(str, null);
        }
        
        public void GetFreeDaysAsync(string str, object userState) {
            if ((this.GetFreeDaysOperationCompleted == null)) {
                this.GetFreeDaysOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetFreeDaysOperationCompleted);
            }
            this.InvokeAsync("GetFreeDays", new object[] {
                        str}, this.GetFreeDaysOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards to GetFreeDaysCompleted. The cast is valid because this handler is only ever
        /// given to InvokeAsync as a callback.
        /// </summary>
        private void OnGetFreeDaysOperationCompleted(object arg) {
            if ((this.GetFreeDaysCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFreeDaysCompleted(this, new GetFreeDaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-argument call, separate from the one-argument GetShopTime. The extra str2 becomes a
        /// second child element of the request wrapper.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetShopTimeWithFree", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetShopTimeWithFree(string str, string str2) {
            object[] results = this.Invoke("GetShopTimeWithFree", new object[] {
                        str,
                        str2});
            return ((string)(results[0]));
        }
        
        public void GetShopTimeWithFreeAsync(string str, string str2) {
            this.GetShopTimeWithFreeAsync(str, str2, null);
        }
        
        public void GetShopTimeWithFreeAsync(string str, string str2, object userState) {
            if ((this.GetShopTimeWithFreeOperationCompleted == null)) {
                this.GetShopTimeWithFreeOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetShopTimeWithFreeOperationCompleted);
            }
            // Argument order str, str2 matches both the blocking call and the declared parameters.
            this.InvokeAsync("GetShopTimeWithFree", new object[] {
                        str,
                        str2}, this.GetShopTimeWithFreeOperationCompleted, userState);
        }
        
        private void OnGetShopTimeWithFreeOperationCompleted(object arg) {
            if ((this.GetShopTimeWithFreeCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetShopTimeWithFreeCompleted(this, new GetShopTimeWithFreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-argument call that returns the service's answer as one string.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetShopSurvey", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetShopSurvey(string str, string str2) {
            object[] results = this.Invoke("GetShopSurvey", new object[] {
                        str,
                        str2});
            return ((string)(results[0]));
        }
        
        public void GetShopSurveyAsync(string str, string str2) {
            this.GetShopSurveyAsync(str, str2, null);
        }
        
        public void GetShopSurveyAsync(string str, string str2, object userState) {
            if ((this.GetShopSurveyOperationCompleted == null)) {
                this.GetShopSurveyOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetShopSurveyOperationCompleted);
            }
            this.InvokeAsync("GetShopSurvey", new object[] {
                        str,
                        str2}, this.GetShopSurveyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports GetShopSurveyAsync outcomes to GetShopSurveyCompleted subscribers, using the
        /// sender to identify the client.
        /// </summary>
        private void OnGetShopSurveyOperationCompleted(object arg) {
            if ((this.GetShopSurveyCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetShopSurveyCompleted(this, new GetShopSurveyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call. The operation name is spelled GetOrderShopWhithId, and that exact
        /// spelling must appear in the action, the Invoke literal and the C# method name for the
        /// lookup to succeed.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderShopWhithId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderShopWhithId(string str) {
            object[] results = this.Invoke("GetOrderShopWhithId", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetOrderShopWhithIdAsync(string str) {
            this.GetOrderShopWhithIdAsync(str, null);
        }
        
        public void GetOrderShopWhithIdAsync(string str, object userState) {
            if ((this.GetOrderShopWhithIdOperationCompleted == null)) {
                this.GetOrderShopWhithIdOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderShopWhithIdOperationCompleted);
            }
            // The literal must keep the same spelling as the method name. Invoke and InvokeAsync
            // find the SOAP metadata by that exact string.
            this.InvokeAsync("GetOrderShopWhithId", new object[] {
                        str}, this.GetOrderShopWhithIdOperationCompleted, userState);
        }
        
        private void OnGetOrderShopWhithIdOperationCompleted(object arg) {
            if ((this.GetOrderShopWhithIdCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderShopWhithIdCompleted(this, new GetOrderShopWhithIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-argument call whose answer is a string, not a bool. Any true/false meaning has to be
        /// decoded by the caller from the returned text.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsShopUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string IsShopUser(string str, string str2) {
            // Sends str and str2 in declared order. A fault is thrown as SoapException rather than
            // returned as a string.
            object[] results = this.Invoke("IsShopUser", new object[] {
                        str,
                        str2});
            return ((string)(results[0]));
        }
        
        public void IsShopUserAsync(string str, string str2) {
            this.IsShopUserAsync(str, str2, null);
        }
        
        public void IsShopUserAsync(string str, string str2, object userState) {
            if ((this.IsShopUserOperationCompleted == null)) {
                this.IsShopUserOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnIsShopUserOperationCompleted);
            }
            this.InvokeAsync("IsShopUser", new object[] {
                        str,
                        str2}, this.IsShopUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// IsShopUserCompleted subscribers get the raw string outcome through the typed arguments
        /// built here.
        /// </summary>
        private void OnIsShopUserOperationCompleted(object arg) {
            if ((this.IsShopUserCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsShopUserCompleted(this, new IsShopUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-argument call with the usual wrapped layout. It returns one string.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserShop", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserShop(string str, string str2) {
            object[] results = this.Invoke("GetUserShop", new object[] {
                        str,
                        str2});
            return ((string)(results[0]));
        }
        
        public void GetUserShopAsync(string str, string str2) {
            this.GetUserShopAsync(str, str2, null);
        }
        
        public void GetUserShopAsync(string str, string str2, object userState) {
            if ((this.GetUserShopOperationCompleted == null)) {
                this.GetUserShopOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetUserShopOperationCompleted);
            }
            // A separate callback field, so GetUserShopAsync completions never trigger IsShopUser
            // handlers, even though both take the same two arguments.
            this.InvokeAsync("GetUserShop", new object[] {
                        str,
                        str2}, this.GetUserShopOperationCompleted, userState);
        }
        
        private void OnGetUserShopOperationCompleted(object arg) {
            if ((this.GetUserShopCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserShopCompleted(this, new GetUserShopCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-argument call. It shares no state with GetShopSurvey apart from the client's Url and
        /// credentials.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetShopSurveyVoting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetShopSurveyVoting(string str, string str2) {
            object[] results = this.Invoke("GetShopSurveyVoting", new object[] {
                        str,
                        str2});
            return ((string)(results[0]));
        }
        
        public void GetShopSurveyVotingAsync(string str, string str2) {
            this.GetShopSurveyVotingAsync(str, str2, null);
        }
        
        public void GetShopSurveyVotingAsync(string str, string str2, object userState) {
            if ((this.GetShopSurveyVotingOperationCompleted == null)) {
                this.GetShopSurveyVotingOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetShopSurveyVotingOperationCompleted);
            }
            this.InvokeAsync("GetShopSurveyVoting", new object[] {
                        str,
                        str2}, this.GetShopSurveyVotingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetShopSurveyVotingCompleted, with UserState echoing what the caller passed to
        /// the Async overload.
        /// </summary>
        private void OnGetShopSurveyVotingOperationCompleted(object arg) {
            if ((this.GetShopSurveyVotingCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetShopSurveyVotingCompleted(this, new GetShopSurveyVotingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call returning the service's answer as text.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetShopSetting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetShopSetting(string str) {
            object[] results = this.Invoke("GetShopSetting", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetShopSettingAsync(string str) {
            this.GetShopSettingAsync(str, null);
        }
        
        public void GetShopSettingAsync(string str, object userState) {
            if ((this.GetShopSettingOperationCompleted == null)) {
                this.GetShopSettingOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetShopSettingOperationCompleted);
            }
            this.InvokeAsync("GetShopSetting", new object[] {
                        str}, this.GetShopSettingOperationCompleted, userState);
        }
        
        /// <summary>
        /// The handler runs for successful, faulted and cancelled GetShopSettingAsync calls alike.
        /// Subscribers tell them apart by Error and Cancelled.
        /// </summary>
        private void OnGetShopSettingOperationCompleted(object arg) {
            if ((this.GetShopSettingCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetShopSettingCompleted(this, new GetShopSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call following the standard pattern.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderAddOne", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderAddOne(string str) {
            object[] results = this.Invoke("GetOrderAddOne", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetOrderAddOneAsync(string str) {
            this.GetOrderAddOneAsync(str, null);
        }
        
        public void GetOrderAddOneAsync(string str, object userState) {
            if ((this.GetOrderAddOneOperationCompleted == null)) {
                this.GetOrderAddOneOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderAddOneOperationCompleted);
            }
            // Queued without blocking. The request goes out through the base class, and this
            // method returns before any reply.
            this.InvokeAsync("GetOrderAddOne", new object[] {
                        str}, this.GetOrderAddOneOperationCompleted, userState);
        }
        
        private void OnGetOrderAddOneOperationCompleted(object arg) {
            if ((this.GetOrderAddOneCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderAddOneCompleted(this, new GetOrderAddOneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call. A blocking call made on the UI thread stalls it for the whole round
        /// trip, which is what the Async overloads avoid.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderBasket", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderBasket(string str) {
            object[] results = this.Invoke("GetOrderBasket", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetOrderBasketAsync(string str) {
            this.GetOrderBasketAsync(str, null);
        }
        
        public void GetOrderBasketAsync(string str, object userState) {
            if ((this.GetOrderBasketOperationCompleted == null)) {
                this.GetOrderBasketOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderBasketOperationCompleted);
            }
            this.InvokeAsync("GetOrderBasket", new object[] {
                        str}, this.GetOrderBasketOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards GetOrderBasketAsync outcomes, unchanged, to GetOrderBasketCompleted.
        /// </summary>
        private void OnGetOrderBasketOperationCompleted(object arg) {
            if ((this.GetOrderBasketCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderBasketCompleted(this, new GetOrderBasketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call with its own action, separate from GetOrderBasket.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderBasketFinal", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderBasketFinal(string str) {
            object[] results = this.Invoke("GetOrderBasketFinal", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetOrderBasketFinalAsync(string str) {
            this.GetOrderBasketFinalAsync(str, null);
        }
        
        public void GetOrderBasketFinalAsync(string str, object userState) {
            if ((this.GetOrderBasketFinalOperationCompleted == null)) {
                this.GetOrderBasketFinalOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderBasketFinalOperationCompleted);
            }
            // Uses the GetOrderBasketFinal callback only, so its completion never reaches
            // GetOrderBasket handlers.
            this.InvokeAsync("GetOrderBasketFinal", new object[] {
                        str}, this.GetOrderBasketFinalOperationCompleted, userState);
        }
        
        private void OnGetOrderBasketFinalOperationCompleted(object arg) {
            if ((this.GetOrderBasketFinalCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderBasketFinalCompleted(this, new GetOrderBasketFinalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call. If a WebException such as a timeout is thrown, the client has no
        /// reply, so this call alone cannot show whether the service acted on the request.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BuyOrder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string BuyOrder(string str) {
            // A single string carries the whole request. What it must contain is decided by the
            // service, not checked here.
            object[] results = this.Invoke("BuyOrder", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void BuyOrderAsync(string str) {
            this.BuyOrderAsync(str, null);
        }
        
        public void BuyOrderAsync(string str, object userState) {
            if ((this.BuyOrderOperationCompleted == null)) {
                this.BuyOrderOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnBuyOrderOperationCompleted);
            }
            this.InvokeAsync("BuyOrder", new object[] {
                        str}, this.BuyOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises BuyOrderCompleted. A caller that drops the event gets no signal of either success
        /// or failure from the async path.
        /// </summary>
        private void OnBuyOrderOperationCompleted(object arg) {
            if ((this.BuyOrderCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BuyOrderCompleted(this, new BuyOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-argument call, str then str2, separate from the single-argument BuyOrder.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReBuyOrder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ReBuyOrder(string str, string str2) {
            object[] results = this.Invoke("ReBuyOrder", new object[] {
                        str,
                        str2});
            return ((string)(results[0]));
        }
        
        public void ReBuyOrderAsync(string str, string str2) {
            this.ReBuyOrderAsync(str, str2, null);
        }
        
        public void ReBuyOrderAsync(string str, string str2, object userState) {
            if ((this.ReBuyOrderOperationCompleted == null)) {
                this.ReBuyOrderOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnReBuyOrderOperationCompleted);
            }
            // Sends the two arguments in declared order, with userState passed to InvokeAsync
            // alongside them rather than inside the request.
            this.InvokeAsync("ReBuyOrder", new object[] {
                        str,
                        str2}, this.ReBuyOrderOperationCompleted, userState);
        }
        
        private void OnReBuyOrderOperationCompleted(object arg) {
            if ((this.ReBuyOrderCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReBuyOrderCompleted(this, new ReBuyOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call with its own action. It shares only the client configuration with
        /// BuyOrder.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BuyOrderNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string BuyOrderNew(string str) {
            object[] results = this.Invoke("BuyOrderNew", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void BuyOrderNewAsync(string str) {
            this.BuyOrderNewAsync(str, null);
        }
        
        public void BuyOrderNewAsync(string str, object userState) {
            if ((this.BuyOrderNewOperationCompleted == null)) {
                this.BuyOrderNewOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnBuyOrderNewOperationCompleted);
            }
            this.InvokeAsync("BuyOrderNew", new object[] {
                        str}, this.BuyOrderNewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards BuyOrderNewAsync outcomes to BuyOrderNewCompleted subscribers.
        /// </summary>
        private void OnBuyOrderNewOperationCompleted(object arg) {
            if ((this.BuyOrderNewCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BuyOrderNewCompleted(this, new BuyOrderNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call returning a string.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderCoupon", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderCoupon(string str) {
            object[] results = this.Invoke("GetOrderCoupon", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetOrderCouponAsync(string str) {
            this.GetOrderCouponAsync(str, null);
        }
        
        public void GetOrderCouponAsync(string str, object userState) {
            if ((this.GetOrderCouponOperationCompleted == null)) {
                this.GetOrderCouponOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderCouponOperationCompleted);
            }
            this.InvokeAsync("GetOrderCoupon", new object[] {
                        str}, this.GetOrderCouponOperationCompleted, userState);
        }
        
        /// <summary>
        /// Checks for subscribers at completion and builds GetOrderCouponCompletedEventArgs only
        /// when at least one exists.
        /// </summary>
        private void OnGetOrderCouponOperationCompleted(object arg) {
            if ((this.GetOrderCouponCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderCouponCompleted(this, new GetOrderCouponCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call, separate from GetOrderCoupon by its action and element names.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderCouponWithBasket", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderCouponWithBasket(string str) {
            object[] results = this.Invoke("GetOrderCouponWithBasket", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetOrderCouponWithBasketAsync(string str) {
            this.GetOrderCouponWithBasketAsync(str, null);
        }
        
        public void GetOrderCouponWithBasketAsync(string str, object userState) {
            if ((this.GetOrderCouponWithBasketOperationCompleted == null)) {
                this.GetOrderCouponWithBasketOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderCouponWithBasketOperationCompleted);
            }
            // Cached callback for this operation alone. The same client can run
            // GetOrderCouponAsync at the same time without mixing their events.
            this.InvokeAsync("GetOrderCouponWithBasket", new object[] {
                        str}, this.GetOrderCouponWithBasketOperationCompleted, userState);
        }
        
        private void OnGetOrderCouponWithBasketOperationCompleted(object arg) {
            if ((this.GetOrderCouponWithBasketCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderCouponWithBasketCompleted(this, new GetOrderCouponWithBasketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call following the standard single-string pattern.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderSponsorShops", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderSponsorShops(string str) {
            object[] results = this.Invoke("GetOrderSponsorShops", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetOrderSponsorShopsAsync(string str) {
            this.GetOrderSponsorShopsAsync(str, null);
        }
        
        public void GetOrderSponsorShopsAsync(string str, object userState) {
            if ((this.GetOrderSponsorShopsOperationCompleted == null)) {
                this.GetOrderSponsorShopsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderSponsorShopsOperationCompleted);
            }
            this.InvokeAsync("GetOrderSponsorShops", new object[] {
                        str}, this.GetOrderSponsorShopsOperationCompleted, userState);
        }
        
        private void OnGetOrderSponsorShopsOperationCompleted(object arg) {
            if ((this.GetOrderSponsorShopsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderSponsorShopsCompleted(this, new GetOrderSponsorShopsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call, distinct from GetOrderSponsorShops by its own action and element
        /// names.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderSpShops", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderSpShops(string str) {
            object[] results = this.Invoke("GetOrderSpShops", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetOrderSpShopsAsync(string str) {
            this.GetOrderSpShopsAsync(str, null);
        }
        
        public void GetOrderSpShopsAsync(string str, object userState) {
            if ((this.GetOrderSpShopsOperationCompleted == null)) {
                this.GetOrderSpShopsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderSpShopsOperationCompleted);
            }
            this.InvokeAsync("GetOrderSpShops", new object[] {
                        str}, this.GetOrderSpShopsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetOrderSpShopsCompleted, passing this client as sender.
        /// </summary>
        private void OnGetOrderSpShopsOperationCompleted(object arg) {
            if ((this.GetOrderSpShopsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderSpShopsCompleted(this, new GetOrderSpShopsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Only operation with three arguments. The wrapper element carries str, str2 and str3 in
        /// that order.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddDiscountOrderCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddDiscountOrderCode(string str, string str2, string str3) {
            // All three values must appear in declared order. Leaving one out would send a request
            // without that element.
            object[] results = this.Invoke("AddDiscountOrderCode", new object[] {
                        str,
                        str2,
                        str3});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The four-argument overload below adds a null userState after the three request strings.
        /// </summary>
        public void AddDiscountOrderCodeAsync(string str, string str2, string str3) {
            this.AddDiscountOrderCodeAsync(str, str2, str3, null);
        }
        
        public void AddDiscountOrderCodeAsync(string str, string str2, string str3, object userState) {
            if ((this.AddDiscountOrderCodeOperationCompleted == null)) {
                this.AddDiscountOrderCodeOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnAddDiscountOrderCodeOperationCompleted);
            }
            // Three request strings plus the cached callback and userState. Only the strings are
            // serialized into the request.
            this.InvokeAsync("AddDiscountOrderCode", new object[] {
                        str,
                        str2,
                        str3}, this.AddDiscountOrderCodeOperationCompleted, userState);
        }
        
        private void OnAddDiscountOrderCodeOperationCompleted(object arg) {
            if ((this.AddDiscountOrderCodeCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddDiscountOrderCodeCompleted(this, new AddDiscountOrderCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-argument call. Like the rest, it is a client-side request whose reply is returned as
        /// a string.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderPayCallBack", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string OrderPayCallBack(string str, string str2) {
            object[] results = this.Invoke("OrderPayCallBack", new object[] {
                        str,
                        str2});
            return ((string)(results[0]));
        }
        
        public void OrderPayCallBackAsync(string str, string str2) {
            this.OrderPayCallBackAsync(str, str2, null);
        }
        
        public void OrderPayCallBackAsync(string str, string str2, object userState) {
            if ((this.OrderPayCallBackOperationCompleted == null)) {
                this.OrderPayCallBackOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnOrderPayCallBackOperationCompleted);
            }
            this.InvokeAsync("OrderPayCallBack", new object[] {
                        str,
                        str2}, this.OrderPayCallBackOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards OrderPayCallBackAsync outcomes, including faults, to OrderPayCallBackCompleted
        /// subscribers.
        /// </summary>
        private void OnOrderPayCallBackOperationCompleted(object arg) {
            if ((this.OrderPayCallBackCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OrderPayCallBackCompleted(this, new OrderPayCallBackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call. Any search criteria travel inside the single string and are not built
        /// or checked here.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AdvancedSearchOrders", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AdvancedSearchOrders(string str) {
            object[] results = this.Invoke("AdvancedSearchOrders", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void AdvancedSearchOrdersAsync(string str) {
            this.AdvancedSearchOrdersAsync(str, null);
        }
        
        public void AdvancedSearchOrdersAsync(string str, object userState) {
            if ((this.AdvancedSearchOrdersOperationCompleted == null)) {
                this.AdvancedSearchOrdersOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnAdvancedSearchOrdersOperationCompleted);
            }
            this.InvokeAsync("AdvancedSearchOrders", new object[] {
                        str}, this.AdvancedSearchOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AdvancedSearchOrdersCompleted. Several searches started at once are told apart by
        /// their userState.
        /// </summary>
        private void OnAdvancedSearchOrdersOperationCompleted(object arg) {
            if ((this.AdvancedSearchOrdersCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AdvancedSearchOrdersCompleted(this, new AdvancedSearchOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call returning a string.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderSearchHint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderSearchHint(string str) {
            object[] results = this.Invoke("GetOrderSearchHint", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetOrderSearchHintAsync(string str) {
            this.GetOrderSearchHintAsync(str, null);
        }
        
        public void GetOrderSearchHintAsync(string str, object userState) {
            if ((this.GetOrderSearchHintOperationCompleted == null)) {
                this.GetOrderSearchHintOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetOrderSearchHintOperationCompleted);
            }
            this.InvokeAsync("GetOrderSearchHint", new object[] {
                        str}, this.GetOrderSearchHintOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards GetOrderSearchHintAsync outcomes to GetOrderSearchHintCompleted.
        /// </summary>
        private void OnGetOrderSearchHintOperationCompleted(object arg) {
            if ((this.GetOrderSearchHintCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderSearchHintCompleted(this, new GetOrderSearchHintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-argument call with its own action, distinct from GetOrderSearchHint.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteOrderSearchHint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteOrderSearchHint(string str) {
            // Blocks until the reply or a fault. The returned string is the only result the client
            // sees.
            object[] results = this.Invoke("DeleteOrderSearchHint", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void DeleteOrderSearchHintAsync(string str) {
            this.DeleteOrderSearchHintAsync(str, null);
        }
        
        public void DeleteOrderSearchHintAsync(string str, object userState) {
            if ((this.DeleteOrderSearchHintOperationCompleted == null)) {
                this.DeleteOrderSearchHintOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnDeleteOrderSearchHintOperationCompleted);
            }
            this.InvokeAsync("DeleteOrderSearchHint", new object[] {
                        str}, this.DeleteOrderSearchHintOperationCompleted, userState);
        }
        
        /// <summary>
        /// Last completion handler. Like the others, it does nothing when no subscriber is
        /// attached.
        /// </summary>
        private void OnDeleteOrderSearchHintOperationCompleted(object arg) {
            if ((this.DeleteOrderSearchHintCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteOrderSearchHintCompleted(this, new DeleteOrderSearchHintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the base CancelAsync, which finds the pending call that was started with
        /// this userState and stops it. That operation's Completed event then reports Cancelled.
        /// The call to target is identified only by userState, so giving concurrent calls distinct
        /// state objects is what makes cancelling one of them possible.
        /// </summary>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        /// <summary>
        /// Reports whether url points at localhost on port 1024 or higher. Nothing here reads the
        /// file system. Null or empty input returns false without parsing.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // Parses with new Uri. A relative path or malformed text throws UriFormatException,
            // which in the Url setter stops the assignment.
            System.Uri wsUri = new System.Uri(url);
            // Both tests must pass. Host localhost with port 8080 gives true. Host localhost with
            // no port uses the scheme default, 80 for http or 443 for https, which is below 1024,
            // so false. Host LOCALHOST on port 5001 is true because case is ignored. A numeric
            // loopback address is false, because only the host name localhost is matched.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", global::System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
}

#pragma warning restore 1591
