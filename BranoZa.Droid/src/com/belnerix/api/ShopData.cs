namespace BranoZa.Droid.com.belnerix.api {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ShopDataSoap", Namespace="http://tempuri.org/")]
    public partial class ShopData : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetSendPriceNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback BuyProductNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback BuyProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListBuyOffersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMessageCatsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SeenMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppInstallIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback LetMeKnowOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductPayCallBackOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestOperationCompleted;
        
        private System.Threading.SendOrPostCallback SliderClickAppCounterOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddressByGeoLocationOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsUserValidOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddUserAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditUserAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback DelUserAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetInviterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInviterOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginRegisterWithMobileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccessUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendOtpOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserLoginNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReSendActiveMobileOperationCompleted;
        
        private System.Threading.SendOrPostCallback ActiveMobileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAmazingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAmazingMasterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAmazingDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAmazingRandomOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShopForPayOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentListNotOkOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentListOkOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFactorsNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteNewsSearchHintOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAdviserSearchHintOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteShopSearchHintOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteProductSearchHintOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewsSearchHintOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdviserSearchHintOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShopSearchHintOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductSearchHintOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFactorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductFactorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFactorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductCommentWithFactorOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetProductCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetProductCommentNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAwaitingProductCommentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMyProductCommentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShopNearMeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ShopPayOperationCompleted;
        
        private System.Threading.SendOrPostCallback RePayOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSlidesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShopWithUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddShopOperationCompleted;
        
        private System.Threading.SendOrPostCallback MyShopsOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditShopOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceSlidesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrivateShopSlidesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewProdoctsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpecialProductsOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsAdviserCatOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLikeNewsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdviserOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCommentForAdviserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdvisersCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMyQuestionWithIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdviserQuestionWithIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendAdviceTextOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendAdviceByteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMyQuestionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMyOpenQuestionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMyCloseQuestionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdviserQuestionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdviserOpenQuestionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdviserCloseQuestionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPointNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPointOperationCompleted;
        
        private System.Threading.SendOrPostCallback FullSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdviserPriorityOperationCompleted;
        
        private System.Threading.SendOrPostCallback AskMeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLikeProductsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRandomProductsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCatWithIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCatOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCatWithCustomImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOrderCatOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetColorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewsWithIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHtmlProductItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHtmlProductItemsNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductCatParentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductWithIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTopNewsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductShopOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShopsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchProductNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback AdvancedSearchProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback AdvancedSearchCafeNewsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AdvancedSearchShopsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCatItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchPartOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSponsorShopsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSponsorSellersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShopWhithIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceShopWhithIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOfferWhithIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddOfferRecordWithUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback WhenAvalableProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDiscountShopCodeNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDiscountShopCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBasketNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBasketOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPointToDcOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddPointToDcOperationCompleted;
        
        private System.Threading.SendOrPostCallback PasswordReminderOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditUserCompanyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductFavouriteOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetProductFavouriteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditUserNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditUserNew2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCitiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdviserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSendPriceOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public ShopData() {
            this.Url = "https://api.belnerix.example/ShopData.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event GetSendPriceNewCompletedEventHandler GetSendPriceNewCompleted;
        
        public event BuyProductNewCompletedEventHandler BuyProductNewCompleted;
        
        public event BuyProductCompletedEventHandler BuyProductCompleted;
        
        public event GetListBuyOffersCompletedEventHandler GetListBuyOffersCompleted;
        
        public event GetMessageCatsCompletedEventHandler GetMessageCatsCompleted;
        
        public event SeenMessageCompletedEventHandler SeenMessageCompleted;
        
        public event GetMessagesCompletedEventHandler GetMessagesCompleted;
        
        public event AppInstallIdCompletedEventHandler AppInstallIdCompleted;
        
        public event LetMeKnowCompletedEventHandler LetMeKnowCompleted;
        
        public event ProductPayCallBackCompletedEventHandler ProductPayCallBackCompleted;
        
        public event TestCompletedEventHandler TestCompleted;
        
        public event SliderClickAppCounterCompletedEventHandler SliderClickAppCounterCompleted;
        
        public event AddressByGeoLocationCompletedEventHandler AddressByGeoLocationCompleted;
        
        public event IsUserValidCompletedEventHandler IsUserValidCompleted;
        
        public event GetUserAddressCompletedEventHandler GetUserAddressCompleted;
        
        public event AddUserAddressCompletedEventHandler AddUserAddressCompleted;
        
        public event EditUserAddressCompletedEventHandler EditUserAddressCompleted;
        
        public event DelUserAddressCompletedEventHandler DelUserAddressCompleted;
        
        public event SetInviterCompletedEventHandler SetInviterCompleted;
        
        public event GetInviterCompletedEventHandler GetInviterCompleted;
        
        public event RegisterUserCompletedEventHandler RegisterUserCompleted;
        
        public event UserLoginCompletedEventHandler UserLoginCompleted;
        
        public event LoginRegisterWithMobileCompletedEventHandler LoginRegisterWithMobileCompleted;
        
        public event GetAccessUserCompletedEventHandler GetAccessUserCompleted;
        
        public event SendOtpCompletedEventHandler SendOtpCompleted;
        
        public event UserLoginNewCompletedEventHandler UserLoginNewCompleted;
        
        public event ReSendActiveMobileCompletedEventHandler ReSendActiveMobileCompleted;
        
        public event ActiveMobileCompletedEventHandler ActiveMobileCompleted;
        
        public event GetAmazingCompletedEventHandler GetAmazingCompleted;
        
        public event GetAmazingMasterCompletedEventHandler GetAmazingMasterCompleted;
        
        public event GetAmazingDetailCompletedEventHandler GetAmazingDetailCompleted;
        
        public event GetAmazingRandomCompletedEventHandler GetAmazingRandomCompleted;
        
        public event GetShopForPayCompletedEventHandler GetShopForPayCompleted;
        
        public event GetPaymentListNotOkCompletedEventHandler GetPaymentListNotOkCompleted;
        
        public event GetPaymentListOkCompletedEventHandler GetPaymentListOkCompleted;
        
        public event GetPaymentListCompletedEventHandler GetPaymentListCompleted;
        
        public event GetFactorsNewCompletedEventHandler GetFactorsNewCompleted;
        
        public event DeleteNewsSearchHintCompletedEventHandler DeleteNewsSearchHintCompleted;
        
        public event DeleteAdviserSearchHintCompletedEventHandler DeleteAdviserSearchHintCompleted;
        
        public event DeleteShopSearchHintCompletedEventHandler DeleteShopSearchHintCompleted;
        
        public event DeleteProductSearchHintCompletedEventHandler DeleteProductSearchHintCompleted;
        
        public event GetNewsSearchHintCompletedEventHandler GetNewsSearchHintCompleted;
        
        public event GetAdviserSearchHintCompletedEventHandler GetAdviserSearchHintCompleted;
        
        public event GetShopSearchHintCompletedEventHandler GetShopSearchHintCompleted;
        
        public event GetProductSearchHintCompletedEventHandler GetProductSearchHintCompleted;
        
        public event GetFactorsCompletedEventHandler GetFactorsCompleted;
        
        public event GetProductFactorsCompletedEventHandler GetProductFactorsCompleted;
        
        public event GetFactorDetailCompletedEventHandler GetFactorDetailCompleted;
        
        public event GetProductCommentWithFactorCompletedEventHandler GetProductCommentWithFactorCompleted;
        
        public event SetProductCommentCompletedEventHandler SetProductCommentCompleted;
        
        public event SetProductCommentNewCompletedEventHandler SetProductCommentNewCompleted;
        
        public event GetAwaitingProductCommentsCompletedEventHandler GetAwaitingProductCommentsCompleted;
        
        public event GetMyProductCommentsCompletedEventHandler GetMyProductCommentsCompleted;
        
        public event GetShopNearMeCompletedEventHandler GetShopNearMeCompleted;
        
        public event ShopPayCompletedEventHandler ShopPayCompleted;
        
        public event RePayCompletedEventHandler RePayCompleted;
        
        public event GetSlidesCompletedEventHandler GetSlidesCompleted;
        
        public event GetShopWithUserCompletedEventHandler GetShopWithUserCompleted;
        
        public event AddShopCompletedEventHandler AddShopCompleted;
        
        public event MyShopsCompletedEventHandler MyShopsCompleted;
        
        public event EditShopCompletedEventHandler EditShopCompleted;
        
        public event GetServiceSlidesCompletedEventHandler GetServiceSlidesCompleted;
        
        public event GetPrivateShopSlidesCompletedEventHandler GetPrivateShopSlidesCompleted;
        
        public event GetNewProdoctsCompletedEventHandler GetNewProdoctsCompleted;
        
        public event GetSpecialProductsCompletedEventHandler GetSpecialProductsCompleted;
        
        public event IsAdviserCatCompletedEventHandler IsAdviserCatCompleted;
        
        public event GetLikeNewsCompletedEventHandler GetLikeNewsCompleted;
        
        public event GetAdviserCompletedEventHandler GetAdviserCompleted;
        
        public event AddCommentForAdviserCompletedEventHandler AddCommentForAdviserCompleted;
        
        public event GetAdvisersCommentCompletedEventHandler GetAdvisersCommentCompleted;
        
        public event GetMyQuestionWithIdCompletedEventHandler GetMyQuestionWithIdCompleted;
        
        public event GetAdviserQuestionWithIdCompletedEventHandler GetAdviserQuestionWithIdCompleted;
        
        public event SendAdviceTextCompletedEventHandler SendAdviceTextCompleted;
        
        public event SendAdviceByteCompletedEventHandler SendAdviceByteCompleted;
        
        public event GetMyQuestionsCompletedEventHandler GetMyQuestionsCompleted;
        
        public event GetMyOpenQuestionsCompletedEventHandler GetMyOpenQuestionsCompleted;
        
        public event GetMyCloseQuestionsCompletedEventHandler GetMyCloseQuestionsCompleted;
        
        public event GetAdviserQuestionsCompletedEventHandler GetAdviserQuestionsCompleted;
        
        public event GetAdviserOpenQuestionsCompletedEventHandler GetAdviserOpenQuestionsCompleted;
        
        public event GetAdviserCloseQuestionsCompletedEventHandler GetAdviserCloseQuestionsCompleted;
        
        public event GetPointNewCompletedEventHandler GetPointNewCompleted;
        
        public event GetPointCompletedEventHandler GetPointCompleted;
        
        public event FullSearchCompletedEventHandler FullSearchCompleted;
        
        public event GetAdviserPriorityCompletedEventHandler GetAdviserPriorityCompleted;
        
        public event AskMeCompletedEventHandler AskMeCompleted;
        
        public event GetLikeProductsCompletedEventHandler GetLikeProductsCompleted;
        
        public event GetRandomProductsCompletedEventHandler GetRandomProductsCompleted;
        
        public event GetCatWithIdCompletedEventHandler GetCatWithIdCompleted;
        
        public event GetCatCompletedEventHandler GetCatCompleted;
        
        public event GetCatWithCustomImageCompletedEventHandler GetCatWithCustomImageCompleted;
        
        public event GetOrderCatCompletedEventHandler GetOrderCatCompleted;
        
        public event GetSettingCompletedEventHandler GetSettingCompleted;
        
        public event GetColorsCompletedEventHandler GetColorsCompleted;
        
        public event GetNewsWithIdCompletedEventHandler GetNewsWithIdCompleted;
        
        public event GetProductPriceCompletedEventHandler GetProductPriceCompleted;
        
        public event GetHtmlProductItemsCompletedEventHandler GetHtmlProductItemsCompleted;
        
        public event GetHtmlProductItemsNewCompletedEventHandler GetHtmlProductItemsNewCompleted;
        
        public event GetProductItemsCompletedEventHandler GetProductItemsCompleted;
        
        public event GetProductCatParentsCompletedEventHandler GetProductCatParentsCompleted;
        
        public event GetProductWithIdCompletedEventHandler GetProductWithIdCompleted;
        
        public event GetPageCompletedEventHandler GetPageCompleted;
        
        public event GetNewsCompletedEventHandler GetNewsCompleted;
        
        public event GetTopNewsCompletedEventHandler GetTopNewsCompleted;
        
        public event GetProductsCompletedEventHandler GetProductsCompleted;
        
        public event GetProductShopCompletedEventHandler GetProductShopCompleted;
        
        public event GetShopsCompletedEventHandler GetShopsCompleted;
        
        public event SearchProductNewCompletedEventHandler SearchProductNewCompleted;
        
        public event SearchProductCompletedEventHandler SearchProductCompleted;
        
        public event AdvancedSearchProductCompletedEventHandler AdvancedSearchProductCompleted;
        
        public event AdvancedSearchCafeNewsCompletedEventHandler AdvancedSearchCafeNewsCompleted;
        
        public event AdvancedSearchShopsCompletedEventHandler AdvancedSearchShopsCompleted;
        
        public event GetCatItemsCompletedEventHandler GetCatItemsCompleted;
        
        public event SearchPartCompletedEventHandler SearchPartCompleted;
        
        public event GetSponsorShopsCompletedEventHandler GetSponsorShopsCompleted;
        
        public event GetSponsorSellersCompletedEventHandler GetSponsorSellersCompleted;
        
        public event GetShopWhithIdCompletedEventHandler GetShopWhithIdCompleted;
        
        public event GetServiceShopWhithIdCompletedEventHandler GetServiceShopWhithIdCompleted;
        
        public event GetOfferWhithIdCompletedEventHandler GetOfferWhithIdCompleted;
        
        public event AddOfferRecordWithUserCompletedEventHandler AddOfferRecordWithUserCompleted;
        
        public event WhenAvalableProductCompletedEventHandler WhenAvalableProductCompleted;
        
        public event AddDiscountShopCodeNewCompletedEventHandler AddDiscountShopCodeNewCompleted;
        
        public event AddDiscountShopCodeCompletedEventHandler AddDiscountShopCodeCompleted;
        
        public event GetBasketNewCompletedEventHandler GetBasketNewCompleted;
        
        public event GetBasketCompletedEventHandler GetBasketCompleted;
        
        public event ChangePasswordCompletedEventHandler ChangePasswordCompleted;
        
        public event GetPointToDcCompletedEventHandler GetPointToDcCompleted;
        
        public event AddPointToDcCompletedEventHandler AddPointToDcCompleted;
        
        public event PasswordReminderCompletedEventHandler PasswordReminderCompleted;
        
        public event EditUserCompanyCompletedEventHandler EditUserCompanyCompleted;
        
        public event GetProductFavouriteCompletedEventHandler GetProductFavouriteCompleted;
        
        public event SetProductFavouriteCompletedEventHandler SetProductFavouriteCompleted;
        
        public event EditUserCompletedEventHandler EditUserCompleted;
        
        public event EditUserNewCompletedEventHandler EditUserNewCompleted;
        
        public event EditUserNew2CompletedEventHandler EditUserNew2Completed;
        
        public event GetStatesCompletedEventHandler GetStatesCompleted;
        
        public event GetCitiesCompletedEventHandler GetCitiesCompleted;
        
        public event GetAdviserInfoCompletedEventHandler GetAdviserInfoCompleted;
        
        public event GetSendPriceCompletedEventHandler GetSendPriceCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSendPriceNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSendPriceNew(string str) {
            object[] results = this.Invoke("GetSendPriceNew", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetSendPriceNewAsync(string str) {
            this.GetSendPriceNewAsync(str, null);
        }
        
        public void GetSendPriceNewAsync(string str, object userState) {
            if ((this.GetSendPriceNewOperationCompleted == null)) {
                this.GetSendPriceNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSendPriceNewOperationCompleted);
            }
            this.InvokeAsync("GetSendPriceNew", new object[] {
                        str}, this.GetSendPriceNewOperationCompleted, userState);
        }
        
        private void OnGetSendPriceNewOperationCompleted(object arg) {
            if ((this.GetSendPriceNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSendPriceNewCompleted(this, new GetSendPriceNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BuyProductNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string BuyProductNew(string str) {
            object[] results = this.Invoke("BuyProductNew", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void BuyProductNewAsync(string str) {
            this.BuyProductNewAsync(str, null);
        }
        
        public void BuyProductNewAsync(string str, object userState) {
            if ((this.BuyProductNewOperationCompleted == null)) {
                this.BuyProductNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBuyProductNewOperationCompleted);
            }
            this.InvokeAsync("BuyProductNew", new object[] {
                        str}, this.BuyProductNewOperationCompleted, userState);
        }
        
        private void OnBuyProductNewOperationCompleted(object arg) {
            if ((this.BuyProductNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BuyProductNewCompleted(this, new BuyProductNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BuyProduct", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string BuyProduct(string str, string str2, string str3) {
            object[] results = this.Invoke("BuyProduct", new object[] {
                        str,
                        str2,
                        str3});
            return ((string)(results[0]));
        }
        
        public void BuyProductAsync(string str, string str2, string str3) {
            this.BuyProductAsync(str, str2, str3, null);
        }
        
        public void BuyProductAsync(string str, string str2, string str3, object userState) {
            if ((this.BuyProductOperationCompleted == null)) {
                this.BuyProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBuyProductOperationCompleted);
            }
            this.InvokeAsync("BuyProduct", new object[] {
                        str,
                        str2,
                        str3}, this.BuyProductOperationCompleted, userState);
        }
        
        private void OnBuyProductOperationCompleted(object arg) {
            if ((this.BuyProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BuyProductCompleted(this, new BuyProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListBuyOffers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetListBuyOffers(string str, string str2) {
            object[] results = this.Invoke("GetListBuyOffers", new object[] {
                        str,
                        str2});
            return ((string)(results[0]));
        }
        
        public void GetListBuyOffersAsync(string str, string str2) {
            this.GetListBuyOffersAsync(str, str2, null);
        }
        
        public void GetListBuyOffersAsync(string str, string str2, object userState) {
            if ((this.GetListBuyOffersOperationCompleted == null)) {
                this.GetListBuyOffersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListBuyOffersOperationCompleted);
            }
            this.InvokeAsync("GetListBuyOffers", new object[] {
                        str,
                        str2}, this.GetListBuyOffersOperationCompleted, userState);
        }
        
        private void OnGetListBuyOffersOperationCompleted(object arg) {
            if ((this.GetListBuyOffersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListBuyOffersCompleted(this, new GetListBuyOffersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMessageCats", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMessageCats(string str) {
            object[] results = this.Invoke("GetMessageCats", new object[] {
                        str});
            return ((string)(results[0]));
        }
        
        public void GetMessageCatsAsync(string str) {
            this.GetMessageCatsAsync(str, null);
        }
        
        public void GetMessageCatsAsync(string str, object userState) {
            if ((this.GetMessageCatsOperationCompleted == null)) {
                this.GetMessageCatsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMessageCatsOperationCompleted);
            }
            this.InvokeAsync("GetMessageCats", new object[] {
                        str}, this.GetMessageCatsOperationCompleted, userState);
        }
    }
}
