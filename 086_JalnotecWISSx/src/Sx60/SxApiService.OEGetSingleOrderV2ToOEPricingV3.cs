/*
 * Calls remote order-entry operations over SOAP, offering each operation in up to three shapes
 * that all reach the same remote method: a blocking call through Invoke, a Begin/End pair through
 * BeginInvoke and EndInvoke, and an event-based call through InvokeAsync. Every call passes
 * connectString, userCode and requestObject in that order and names the operation by a string.
 * That string must match the synchronous method carrying the SoapDocumentMethod attribute, which
 * supplies the SOAP action, the Infor.WS namespaces and the literal, wrapped encoding. The
 * event-based shape uses two members per operation: a SendOrPostCallback field built on first use,
 * and a Completed event raised by a private handler. A Begin call gives a typed response or error
 * only when its IAsyncResult is passed to the matching End method.
 */
namespace Jalnotec.WIS.Sx.Sx60 {
        public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
            
            /// <remarks/>
            public void WTTransferDeleteOrCancelAsync(string connectString, string userCode, WTTransferDeleteOrCancelRequest requestObject, object userState) {
                // The callback is built only when the field is still null, so later calls for this
                // operation reuse the same delegate instead of allocating a new one each time.
                if ((this.WTTransferDeleteOrCancelOperationCompleted == null)) {
                    // The delegate wraps the private handler below. InvokeAsync invokes it when
                    // the reply, a failure or a cancellation arrives, and that handler raises the
                    // public event.
                    this.WTTransferDeleteOrCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWTTransferDeleteOrCancelOperationCompleted);
                }
                // The operation name is looked up by string, not by delegate, so it must match the
                // attributed WTTransferDeleteOrCancel method's name. The userState value goes with
                // the operation and comes back as UserState in the event args.
                this.InvokeAsync("WTTransferDeleteOrCancel", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.WTTransferDeleteOrCancelOperationCompleted, userState);
            }

            /// <summary>
            /// Receives the completion state as a plain object, so it has to cast it back to
            /// InvokeCompletedEventArgs before reading it.
            /// </summary>
            private void OnWTTransferDeleteOrCancelOperationCompleted(object arg) {
                // With no subscriber, the response, any error and the cancel flag are all dropped,
                // and nothing reports a failed call.
                if ((this.WTTransferDeleteOrCancelCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    // The four values are copied unchanged into the operation-specific args type,
                    // so a handler should check Error and Cancelled before it reads the response
                    // from Results.
                    this.WTTransferDeleteOrCancelCompleted(this, new WTTransferDeleteOrCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }

            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetSingleOrderV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public OEGetSingleOrderV2Response OEGetSingleOrderV2(string connectString, string userCode, OEGetSingleOrderV2Request requestObject) {
                // Blocks until the reply arrives. The three values are serialised by position into
                // the wrapped OEGetSingleOrderV2 request element under SOAP action
                // Infor.WS/OEGetSingleOrderV2, and a SOAP fault is thrown as a SoapException
                // rather than returned.
                object[] results = this.Invoke("OEGetSingleOrderV2", new object[] {
                            connectString,
                            userCode,
                            requestObject});
                // Invoke returns the method's return value at index 0, followed by any out
                // parameters. This method has none, so the array's first element is the whole
                // answer.
                return ((OEGetSingleOrderV2Response)(results[0]));
            }
            
            /// <remarks/>
            public System.IAsyncResult BeginOEGetSingleOrderV2(string connectString, string userCode, OEGetSingleOrderV2Request requestObject, System.AsyncCallback callback, object asyncState) {
                // Returns at once with an IAsyncResult. The callback fires when the exchange ends,
                // and asyncState is exposed on the result as AsyncState for the caller's own
                // bookkeeping.
                return this.BeginInvoke("OEGetSingleOrderV2", new object[] {
                            connectString,
                            userCode,
                            requestObject}, callback, asyncState);
            }
            
            /// <remarks/>
            public OEGetSingleOrderV2Response EndOEGetSingleOrderV2(System.IAsyncResult asyncResult) {
                // EndInvoke waits if the call is still running and rethrows any failure, so a
                // fault from the Begin call surfaces here. The IAsyncResult must be the one
                // BeginOEGetSingleOrderV2 returned.
                object[] results = this.EndInvoke(asyncResult);
                // The element is cast to OEGetSingleOrderV2Response, the same type the blocking
                // method returns, so both paths give callers identical results.
                return ((OEGetSingleOrderV2Response)(results[0]));
            }
            
            /// <remarks/>
            public void OEGetSingleOrderV2Async(string connectString, string userCode, OEGetSingleOrderV2Request requestObject) {
                // Forwards with a null userState. For example, OEGetSingleOrderV2Async(cs, uc,
                // req) becomes InvokeAsync("OEGetSingleOrderV2", {cs, uc, req}, callback, null),
                // and the event then reports a null UserState.
                this.OEGetSingleOrderV2Async(connectString, userCode, requestObject, null);
            }
            
            /// <remarks/>
            public void OEGetSingleOrderV2Async(string connectString, string userCode, OEGetSingleOrderV2Request requestObject, object userState) {
                // Built lazily, the same way as the other operations' callbacks. The field is
                // shared by every async OEGetSingleOrderV2 call on this instance.
                if ((this.OEGetSingleOrderV2OperationCompleted == null)) {
                    this.OEGetSingleOrderV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetSingleOrderV2OperationCompleted);
                }
                // Starts the request and returns without waiting. The outcome reaches callers only
                // through the OEGetSingleOrderV2Completed event, not through a return value.
                this.InvokeAsync("OEGetSingleOrderV2", new object[] {
                            connectString,
                            userCode,
                            requestObject}, this.OEGetSingleOrderV2OperationCompleted, userState);
            }
            
            /// <summary>
            /// Raised through the callback that InvokeAsync posts when the call ends. It runs on
            /// the synchronization context captured when the call started, which for a UI caller is
            /// its UI thread.
            /// </summary>
            private void OnOEGetSingleOrderV2OperationCompleted(object arg) {
                if ((this.OEGetSingleOrderV2Completed != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    // Results, Error, Cancelled and UserState move into
                    // OEGetSingleOrderV2CompletedEventArgs. When Error is set, a handler has no
                    // valid response to read.
                    this.OEGetSingleOrderV2Completed(this, new OEGetSingleOrderV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetSingleOrderV3", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public OEGetSingleOrderV3Response OEGetSingleOrderV3(string connectString, string userCode, OEGetSingleOrderV3Request requestObject) {
                // Same pattern as V2, with SOAP action Infor.WS/OEGetSingleOrderV3. The request
                // and response types are the V3 ones, so a V2 request object cannot be passed
                // here.
                object[] results = this.Invoke("OEGetSingleOrderV3", new object[] {
                            connectString,
                            userCode,
                            requestObject});
                // Index 0 holds the deserialised return value. With no out parameters, the array
                // has nothing further to read.
                return ((OEGetSingleOrderV3Response)(results[0]));
            }
            
            /// <remarks/>
            public System.IAsyncResult BeginOEGetSingleOrderV3(string connectString, string userCode, OEGetSingleOrderV3Request requestObject, System.AsyncCallback callback, object asyncState) {
                // The name "OEGetSingleOrderV3" ties this Begin call to the attributed blocking
                // method above, and that method supplies how the request is encoded.
                return this.BeginInvoke("OEGetSingleOrderV3", new object[] {
                            connectString,
                            userCode,
                            requestObject}, callback, asyncState);
            }
            
            /// <remarks/>
            public OEGetSingleOrderV3Response EndOEGetSingleOrderV3(System.IAsyncResult asyncResult) {
                // Waits for the operation begun by BeginOEGetSingleOrderV3 and rethrows its error,
                // if any, before the result is read.
                object[] results = this.EndInvoke(asyncResult);
                return ((OEGetSingleOrderV3Response)(results[0]));
            }
            
            /// <remarks/>
            public void OEGetSingleOrderV3Async(string connectString, string userCode, OEGetSingleOrderV3Request requestObject) {
                // The three-argument form is a shortcut that passes null as userState, leaving the
                // handler no value of its own to tell this call apart.
                this.OEGetSingleOrderV3Async(connectString, userCode, requestObject, null);
            }
            
            /// <remarks/>
            public void OEGetSingleOrderV3Async(string connectString, string userCode, OEGetSingleOrderV3Request requestObject, object userState) {
                // Creates the shared completion callback once and keeps it in the field for every
                // later OEGetSingleOrderV3Async call.
                if ((this.OEGetSingleOrderV3OperationCompleted == null)) {
                    this.OEGetSingleOrderV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetSingleOrderV3OperationCompleted);
                }
                // Hands InvokeAsync the cached callback and userState. The response arrives later
                // through OnOEGetSingleOrderV3OperationCompleted.
                this.InvokeAsync("OEGetSingleOrderV3", new object[] {
                            connectString,
                            userCode,
                            requestObject}, this.OEGetSingleOrderV3OperationCompleted, userState);
            }
            
            private void OnOEGetSingleOrderV3OperationCompleted(object arg) {
                // Skips raising the event when nothing is subscribed, which discards the outcome
                // of the call, an error included.
                if ((this.OEGetSingleOrderV3Completed != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    // Packs the completion state into OEGetSingleOrderV3CompletedEventArgs so
                    // subscribers get a typed result instead of a raw object array.
                    this.OEGetSingleOrderV3Completed(this, new OEGetSingleOrderV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEHoldAllOrders", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public OEHoldAllOrdersResponse OEHoldAllOrders(string connectString, string userCode, OEHoldAllOrdersRequest requestObject) {
                // Blocking call under SOAP action Infor.WS/OEHoldAllOrders. connectString,
                // userCode and requestObject fill the wrapped request's child elements in that
                // order.
                object[] results = this.Invoke("OEHoldAllOrders", new object[] {
                            connectString,
                            userCode,
                            requestObject});
                // Only the first element of the result array is used. It is the deserialised
                // OEHoldAllOrdersResponse.
                return ((OEHoldAllOrdersResponse)(results[0]));
            }

            /// <remarks/>
            public System.IAsyncResult BeginOEHoldAllOrders(string connectString, string userCode, OEHoldAllOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
                // Non-blocking start of OEHoldAllOrders. The caller must later pass the returned
                // IAsyncResult to EndOEHoldAllOrders to get the response or the exception.
                return this.BeginInvoke("OEHoldAllOrders", new object[] {
                            connectString,
                            userCode,
                            requestObject}, callback, asyncState);
            }
            
            /// <remarks/>
            public OEHoldAllOrdersResponse EndOEHoldAllOrders(System.IAsyncResult asyncResult) {
                // Completes the Begin call. It blocks if the reply has not yet arrived and throws
                // here if the exchange failed.
                object[] results = this.EndInvoke(asyncResult);
                return ((OEHoldAllOrdersResponse)(results[0]));
            }
            
            /// <remarks/>
            public void OEHoldAllOrdersAsync(string connectString, string userCode, OEHoldAllOrdersRequest requestObject) {
                // Delegates to the four-argument overload with userState null.
                this.OEHoldAllOrdersAsync(connectString, userCode, requestObject, null);
            }
            
            /// <remarks/>
            public void OEHoldAllOrdersAsync(string connectString, string userCode, OEHoldAllOrdersRequest requestObject, object userState) {
                // The callback field is checked first, so the delegate is made on the first
                // OEHoldAllOrdersAsync call and reused afterwards.
                if ((this.OEHoldAllOrdersOperationCompleted == null)) {
                    this.OEHoldAllOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEHoldAllOrdersOperationCompleted);
                }
                // Launches the request. Completion flows through OEHoldAllOrdersOperationCompleted
                // into the OEHoldAllOrdersCompleted event.
                this.InvokeAsync("OEHoldAllOrders", new object[] {
                            connectString,
                            userCode,
                            requestObject}, this.OEHoldAllOrdersOperationCompleted, userState);
            }
            
            private void OnOEHoldAllOrdersOperationCompleted(object arg) {
                // The event is raised only when at least one handler is attached.
                if ((this.OEHoldAllOrdersCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    // The handler receives a sender of this client and
                    // OEHoldAllOrdersCompletedEventArgs built from the raw completion state.
                    this.OEHoldAllOrdersCompleted(this, new OEHoldAllOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEOrderChange", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public OEOrderChangeResponse OEOrderChange(string connectString, string userCode, OEOrderChangeRequest requestObject) {
                // Blocking call whose SOAP action is Infor.WS/OEOrderChange. Its name string must
                // stay equal to the C# method name, or the Begin and Async variants stop finding
                // its attribute.
                object[] results = this.Invoke("OEOrderChange", new object[] {
                            connectString,
                            userCode,
                            requestObject});
                // Casts element 0, the return value, to OEOrderChangeResponse. A reply of another
                // type would throw InvalidCastException here.
                return ((OEOrderChangeResponse)(results[0]));
            }

            /// <remarks/>
            public System.IAsyncResult BeginOEOrderChange(string connectString, string userCode, OEOrderChangeRequest requestObject, System.AsyncCallback callback, object asyncState) {
                // Begins OEOrderChange in the background and does not block the calling thread.
                return this.BeginInvoke("OEOrderChange", new object[] {
                            connectString,
                            userCode,
                            requestObject}, callback, asyncState);
            }
            
            /// <remarks/>
            public OEOrderChangeResponse EndOEOrderChange(System.IAsyncResult asyncResult) {
                // EndInvoke returns the same result array the blocking Invoke would have produced,
                // so the cast below mirrors the synchronous method.
                object[] results = this.EndInvoke(asyncResult);
                return ((OEOrderChangeResponse)(results[0]));
            }
            
            /// <remarks/>
            public void OEOrderChangeAsync(string connectString, string userCode, OEOrderChangeRequest requestObject) {
                // Equivalent to calling the four-argument overload with userState set to null.
                this.OEOrderChangeAsync(connectString, userCode, requestObject, null);
            }
            
            /// <remarks/>
            public void OEOrderChangeAsync(string connectString, string userCode, OEOrderChangeRequest requestObject, object userState) {
                // Lazily builds the callback that routes completion to
                // OnOEOrderChangeOperationCompleted.
                if ((this.OEOrderChangeOperationCompleted == null)) {
                    this.OEOrderChangeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEOrderChangeOperationCompleted);
                }
                // Queues the request through InvokeAsync. The returned void means callers learn
                // the result only from the OEOrderChangeCompleted event.
                this.InvokeAsync("OEOrderChange", new object[] {
                            connectString,
                            userCode,
                            requestObject}, this.OEOrderChangeOperationCompleted, userState);
            }

            private void OnOEOrderChangeOperationCompleted(object arg) {
                // A null event field means no subscribers, so the completion is silently
                // discarded.
                if ((this.OEOrderChangeCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    // Wraps the raw completion state in OEOrderChangeCompletedEventArgs before
                    // raising the event.
                    this.OEOrderChangeCompleted(this, new OEOrderChangeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEOrderCopyConvert", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public OEOrderCopyConvertResponse OEOrderCopyConvert(string connectString, string userCode, OEOrderCopyConvertRequest requestObject) {
                // Blocking call under SOAP action Infor.WS/OEOrderCopyConvert, serialising the
                // three values into the wrapped OEOrderCopyConvert element.
                object[] results = this.Invoke("OEOrderCopyConvert", new object[] {
                            connectString,
                            userCode,
                            requestObject});
                // The return value sits at index 0 and is cast to OEOrderCopyConvertResponse.
                return ((OEOrderCopyConvertResponse)(results[0]));
            }
            
            /// <remarks/>
            public System.IAsyncResult BeginOEOrderCopyConvert(string connectString, string userCode, OEOrderCopyConvertRequest requestObject, System.AsyncCallback callback, object asyncState) {
                // Starts OEOrderCopyConvert asynchronously. Callback and asyncState are passed
                // straight through to BeginInvoke.
                return this.BeginInvoke("OEOrderCopyConvert", new object[] {
                            connectString,
                            userCode,
                            requestObject}, callback, asyncState);
            }
            
            /// <remarks/>
            public OEOrderCopyConvertResponse EndOEOrderCopyConvert(System.IAsyncResult asyncResult) {
                // Pairs with BeginOEOrderCopyConvert. The IAsyncResult it takes must be the one
                // that method returned.
                object[] results = this.EndInvoke(asyncResult);
                return ((OEOrderCopyConvertResponse)(results[0]));
            }
            
            /// <remarks/>
            public void OEOrderCopyConvertAsync(string connectString, string userCode, OEOrderCopyConvertRequest requestObject) {
                // Passes null as userState to the full overload.
                this.OEOrderCopyConvertAsync(connectString, userCode, requestObject, null);
            }
            
            /// <remarks/>
            public void OEOrderCopyConvertAsync(string connectString, string userCode, OEOrderCopyConvertRequest requestObject, object userState) {
                // The completion delegate is created once, the first time this operation is called
                // asynchronously.
                if ((this.OEOrderCopyConvertOperationCompleted == null)) {
                    this.OEOrderCopyConvertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEOrderCopyConvertOperationCompleted);
                }
                // Sends the request in the background with the shared callback and the caller's
                // userState.
                this.InvokeAsync("OEOrderCopyConvert", new object[] {
                            connectString,
                            userCode,
                            requestObject}, this.OEOrderCopyConvertOperationCompleted, userState);
            }
            
            private void OnOEOrderCopyConvertOperationCompleted(object arg) {
                // The event is raised only if a handler is attached.
                if ((this.OEOrderCopyConvertCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    // Completion data is copied into OEOrderCopyConvertCompletedEventArgs for the
                    // subscriber.
                    this.OEOrderCopyConvertCompleted(this, new OEOrderCopyConvertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEOrderDeleteOrCancel", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public OEOrderDeleteOrCancelResponse OEOrderDeleteOrCancel(string connectString, string userCode, OEOrderDeleteOrCancelRequest requestObject) {
                // Blocking call with SOAP action Infor.WS/OEOrderDeleteOrCancel. Faults are thrown
                // from Invoke, so this method never returns a failed response.
                object[] results = this.Invoke("OEOrderDeleteOrCancel", new object[] {
                            connectString,
                            userCode,
                            requestObject});
                // Element 0 of the result array is the OEOrderDeleteOrCancelResponse.
                return ((OEOrderDeleteOrCancelResponse)(results[0]));
            }
            
            /// <remarks/>
            public System.IAsyncResult BeginOEOrderDeleteOrCancel(string connectString, string userCode, OEOrderDeleteOrCancelRequest requestObject, System.AsyncCallback callback, object asyncState) {
                // Background start of OEOrderDeleteOrCancel. EndOEOrderDeleteOrCancel must be
                // called to collect the outcome.
                return this.BeginInvoke("OEOrderDeleteOrCancel", new object[] {
                            connectString,
                            userCode,
                            requestObject}, callback, asyncState);
            }
            
            /// <remarks/>
            public OEOrderDeleteOrCancelResponse EndOEOrderDeleteOrCancel(System.IAsyncResult asyncResult) {
                // Blocks until the matching Begin call finishes and rethrows its error, if any.
                object[] results = this.EndInvoke(asyncResult);
                return ((OEOrderDeleteOrCancelResponse)(results[0]));
            }
            
            /// <remarks/>
            public void OEOrderDeleteOrCancelAsync(string connectString, string userCode, OEOrderDeleteOrCancelRequest requestObject) {
                // Shortcut overload that uses a null userState.
                this.OEOrderDeleteOrCancelAsync(connectString, userCode, requestObject, null);
            }
            
            /// <remarks/>
            public void OEOrderDeleteOrCancelAsync(string connectString, string userCode, OEOrderDeleteOrCancelRequest requestObject, object userState) {
                // The callback field is filled on first use and shared by later calls for this
                // operation.
                if ((this.OEOrderDeleteOrCancelOperationCompleted == null)) {
                    this.OEOrderDeleteOrCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEOrderDeleteOrCancelOperationCompleted);
                }
                // Queues OEOrderDeleteOrCancel. The result arrives only through
                // OEOrderDeleteOrCancelCompleted.
                this.InvokeAsync("OEOrderDeleteOrCancel", new object[] {
                            connectString,
                            userCode,
                            requestObject}, this.OEOrderDeleteOrCancelOperationCompleted, userState);
            }
            
            private void OnOEOrderDeleteOrCancelOperationCompleted(object arg) {
                // With no subscriber, nothing happens, and any error from the call goes unseen.
                if ((this.OEOrderDeleteOrCancelCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    // Builds OEOrderDeleteOrCancelCompletedEventArgs from the completion state and
                    // raises the event.
                    this.OEOrderDeleteOrCancelCompleted(this, new OEOrderDeleteOrCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEOrderShipUnship", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public OEOrderShipUnshipResponse OEOrderShipUnship(string connectString, string userCode, OEOrderShipUnshipRequest requestObject) {
                // Blocking call under SOAP action Infor.WS/OEOrderShipUnship. The parameters keep
                // the same order as in every other operation here.
                object[] results = this.Invoke("OEOrderShipUnship", new object[] {
                            connectString,
                            userCode,
                            requestObject});
                // The cast takes only element 0, the deserialised OEOrderShipUnshipResponse.
                return ((OEOrderShipUnshipResponse)(results[0]));
            }
            
            /// <remarks/>
            public System.IAsyncResult BeginOEOrderShipUnship(string connectString, string userCode, OEOrderShipUnshipRequest requestObject, System.AsyncCallback callback, object asyncState) {
                // Begins OEOrderShipUnship without waiting and returns the handle needed by
                // EndOEOrderShipUnship.
                return this.BeginInvoke("OEOrderShipUnship", new object[] {
                            connectString,
                            userCode,
                            requestObject}, callback, asyncState);
            }
            
            /// <remarks/>
            public OEOrderShipUnshipResponse EndOEOrderShipUnship(System.IAsyncResult asyncResult) {
                // Collects the result of the Begin call, waiting if necessary and throwing if the
                // exchange failed.
                object[] results = this.EndInvoke(asyncResult);
                return ((OEOrderShipUnshipResponse)(results[0]));
            }
            
            /// <remarks/>
            public void OEOrderShipUnshipAsync(string connectString, string userCode, OEOrderShipUnshipRequest requestObject) {
                // Null userState overload that forwards to the four-argument version.
                this.OEOrderShipUnshipAsync(connectString, userCode, requestObject, null);
            }
            
            /// <remarks/>
            public void OEOrderShipUnshipAsync(string connectString, string userCode, OEOrderShipUnshipRequest requestObject, object userState) {
                // Creates the OEOrderShipUnship completion callback only once per client instance.
                if ((this.OEOrderShipUnshipOperationCompleted == null)) {
                    this.OEOrderShipUnshipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEOrderShipUnshipOperationCompleted);
                }
                // Launches the request. The OEOrderShipUnshipCompleted event delivers the outcome.
                this.InvokeAsync("OEOrderShipUnship", new object[] {
                            connectString,
                            userCode,
                            requestObject}, this.OEOrderShipUnshipOperationCompleted, userState);
            }
            
            private void OnOEOrderShipUnshipOperationCompleted(object arg) {
                // Raises the event only when subscribers exist.
                if ((this.OEOrderShipUnshipCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    // The handler gets OEOrderShipUnshipCompletedEventArgs holding the result,
                    // error, cancel flag and userState.
                    this.OEOrderShipUnshipCompleted(this, new OEOrderShipUnshipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEPreauthCreditCard", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public OEPreauthCreditCardResponse OEPreauthCreditCard(string connectString, string userCode, OEPreauthCreditCardRequest requestObject) {
                // Blocking call with SOAP action Infor.WS/OEPreauthCreditCard. The request object
                // is serialised as the third wrapped child element.
                object[] results = this.Invoke("OEPreauthCreditCard", new object[] {
                            connectString,
                            userCode,
                            requestObject});
                // Returns element 0 cast to OEPreauthCreditCardResponse.
                return ((OEPreauthCreditCardResponse)(results[0]));
            }

            /// <remarks/>
            public System.IAsyncResult BeginOEPreauthCreditCard(string connectString, string userCode, OEPreauthCreditCardRequest requestObject, System.AsyncCallback callback, object asyncState) {
                // Non-blocking start for OEPreauthCreditCard. The outcome must be collected with
                // EndOEPreauthCreditCard.
                return this.BeginInvoke("OEPreauthCreditCard", new object[] {
                            connectString,
                            userCode,
                            requestObject}, callback, asyncState);
            }
            
            /// <remarks/>
            public OEPreauthCreditCardResponse EndOEPreauthCreditCard(System.IAsyncResult asyncResult) {
                // Rethrows any failure of the started call, then reads its result array.
                object[] results = this.EndInvoke(asyncResult);
                return ((OEPreauthCreditCardResponse)(results[0]));
            }
            
            /// <remarks/>
            public void OEPreauthCreditCardAsync(string connectString, string userCode, OEPreauthCreditCardRequest requestObject) {
                // Forwards with userState null.
                this.OEPreauthCreditCardAsync(connectString, userCode, requestObject, null);
            }
            
            /// <remarks/>
            public void OEPreauthCreditCardAsync(string connectString, string userCode, OEPreauthCreditCardRequest requestObject, object userState) {
                // Callback made on first asynchronous call and reused afterwards.
                if ((this.OEPreauthCreditCardOperationCompleted == null)) {
                    this.OEPreauthCreditCardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPreauthCreditCardOperationCompleted);
                }
                // Sends the request in the background, routed to
                // OnOEPreauthCreditCardOperationCompleted when done.
                this.InvokeAsync("OEPreauthCreditCard", new object[] {
                            connectString,
                            userCode,
                            requestObject}, this.OEPreauthCreditCardOperationCompleted, userState);
            }
            
            private void OnOEPreauthCreditCardOperationCompleted(object arg) {
                // Completion is dropped if no one listens.
                if ((this.OEPreauthCreditCardCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    // Raises OEPreauthCreditCardCompleted with the typed args built from the raw
                    // state.
                    this.OEPreauthCreditCardCompleted(this, new OEPreauthCreditCardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEPricing", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public OEPricingResponse OEPricing(string connectString, string userCode, OEPricingRequest requestObject) {
                // Blocking call under SOAP action Infor.WS/OEPricing. The V2 and V3 pricing
                // methods below use separate actions and types, so each is its own remote
                // operation.
                object[] results = this.Invoke("OEPricing", new object[] {
                            connectString,
                            userCode,
                            requestObject});
                // Element 0 holds the OEPricingResponse. There are no out parameters behind it.
                return ((OEPricingResponse)(results[0]));
            }
            
            /// <remarks/>
            public System.IAsyncResult BeginOEPricing(string connectString, string userCode, OEPricingRequest requestObject, System.AsyncCallback callback, object asyncState) {
                // Starts OEPricing asynchronously and returns the handle for EndOEPricing.
                return this.BeginInvoke("OEPricing", new object[] {
                            connectString,
                            userCode,
                            requestObject}, callback, asyncState);
            }
            
            /// <remarks/>
            public OEPricingResponse EndOEPricing(System.IAsyncResult asyncResult) {
                // Waits for and returns the result of BeginOEPricing, throwing if that call
                // failed.
                object[] results = this.EndInvoke(asyncResult);
                return ((OEPricingResponse)(results[0]));
            }
            
            /// <remarks/>
            public void OEPricingAsync(string connectString, string userCode, OEPricingRequest requestObject) {
                // For example, OEPricingAsync(cs, uc, req) ends in the four-argument overload with
                // userState null.
                this.OEPricingAsync(connectString, userCode, requestObject, null);
            }
            
            /// <remarks/>
            public void OEPricingAsync(string connectString, string userCode, OEPricingRequest requestObject, object userState) {
                // The OEPricing callback is built once and shared by every async OEPricing call on
                // this client.
                if ((this.OEPricingOperationCompleted == null)) {
                    this.OEPricingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPricingOperationCompleted);
                }
                // Queues the pricing request. The OEPricingCompleted event is the only place the
                // response appears.
                this.InvokeAsync("OEPricing", new object[] {
                            connectString,
                            userCode,
                            requestObject}, this.OEPricingOperationCompleted, userState);
            }
            
            private void OnOEPricingOperationCompleted(object arg) {
                // Skips raising the event when no handler is attached.
                if ((this.OEPricingCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    // Wraps the completion state in OEPricingCompletedEventArgs.
                    this.OEPricingCompleted(this, new OEPricingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEPricingMultiple", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public OEPricingMultipleResponse OEPricingMultiple(string connectString, string userCode, OEPricingMultipleRequest requestObject) {
                // Blocking call with SOAP action Infor.WS/OEPricingMultiple. It uses its own
                // request and response types, distinct from single-item OEPricing.
                object[] results = this.Invoke("OEPricingMultiple", new object[] {
                            connectString,
                            userCode,
                            requestObject});
                // Casts element 0 to OEPricingMultipleResponse.
                return ((OEPricingMultipleResponse)(results[0]));
            }
            
            /// <remarks/>
            public System.IAsyncResult BeginOEPricingMultiple(string connectString, string userCode, OEPricingMultipleRequest requestObject, System.AsyncCallback callback, object asyncState) {
                // Starts OEPricingMultiple without blocking.
                return this.BeginInvoke("OEPricingMultiple", new object[] {
                            connectString,
                            userCode,
                            requestObject}, callback, asyncState);
            }
            
            /// <remarks/>
            public OEPricingMultipleResponse EndOEPricingMultiple(System.IAsyncResult asyncResult) {
                // Completes the matching Begin call, rethrowing any error it raised.
                object[] results = this.EndInvoke(asyncResult);
                return ((OEPricingMultipleResponse)(results[0]));
            }
            
            /// <remarks/>
            public void OEPricingMultipleAsync(string connectString, string userCode, OEPricingMultipleRequest requestObject) {
                // Passes a null userState to the full overload.
                this.OEPricingMultipleAsync(connectString, userCode, requestObject, null);
            }

            /// <remarks/>
            public void OEPricingMultipleAsync(string connectString, string userCode, OEPricingMultipleRequest requestObject, object userState) {
                // First-use creation of the OEPricingMultiple completion callback.
                if ((this.OEPricingMultipleOperationCompleted == null)) {
                    this.OEPricingMultipleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPricingMultipleOperationCompleted);
                }
                // Sends the request in the background. The result arrives through
                // OEPricingMultipleCompleted.
                this.InvokeAsync("OEPricingMultiple", new object[] {
                            connectString,
                            userCode,
                            requestObject}, this.OEPricingMultipleOperationCompleted, userState);
            }
            
            private void OnOEPricingMultipleOperationCompleted(object arg) {
                // Raises the event only if subscribed.
                if ((this.OEPricingMultipleCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    // Copies the completion state into OEPricingMultipleCompletedEventArgs.
                    this.OEPricingMultipleCompleted(this, new OEPricingMultipleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEPricingMultipleV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public OEPricingMultipleV2Response OEPricingMultipleV2(string connectString, string userCode, OEPricingMultipleV2Request requestObject) {
                // Blocking call under SOAP action Infor.WS/OEPricingMultipleV2, with V2 request
                // and response types.
                object[] results = this.Invoke("OEPricingMultipleV2", new object[] {
                            connectString,
                            userCode,
                            requestObject});
                // The result array's first element is the OEPricingMultipleV2Response.
                return ((OEPricingMultipleV2Response)(results[0]));
            }
            
            /// <remarks/>
            public System.IAsyncResult BeginOEPricingMultipleV2(string connectString, string userCode, OEPricingMultipleV2Request requestObject, System.AsyncCallback callback, object asyncState) {
                // Begins OEPricingMultipleV2. The returned IAsyncResult must go to
                // EndOEPricingMultipleV2.
                return this.BeginInvoke("OEPricingMultipleV2", new object[] {
                            connectString,
                            userCode,
                            requestObject}, callback, asyncState);
            }
            
            /// <remarks/>
            public OEPricingMultipleV2Response EndOEPricingMultipleV2(System.IAsyncResult asyncResult) {
                // Blocks until done if needed, and throws if the call failed.
                object[] results = this.EndInvoke(asyncResult);
                return ((OEPricingMultipleV2Response)(results[0]));
            }
            
            /// <remarks/>
            public void OEPricingMultipleV2Async(string connectString, string userCode, OEPricingMultipleV2Request requestObject) {
                // Null-userState shortcut.
                this.OEPricingMultipleV2Async(connectString, userCode, requestObject, null);
            }
            
            /// <remarks/>
            public void OEPricingMultipleV2Async(string connectString, string userCode, OEPricingMultipleV2Request requestObject, object userState) {
                // Callback built once for all OEPricingMultipleV2Async calls on this instance.
                if ((this.OEPricingMultipleV2OperationCompleted == null)) {
                    this.OEPricingMultipleV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPricingMultipleV2OperationCompleted);
                }
                // Queues the V2 request with the cached callback and the caller's userState.
                this.InvokeAsync("OEPricingMultipleV2", new object[] {
                            connectString,
                            userCode,
                            requestObject}, this.OEPricingMultipleV2OperationCompleted, userState);
            }
            
            private void OnOEPricingMultipleV2OperationCompleted(object arg) {
                // A missing subscriber means the outcome is discarded.
                if ((this.OEPricingMultipleV2Completed != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    // Raises OEPricingMultipleV2Completed with the typed args.
                    this.OEPricingMultipleV2Completed(this, new OEPricingMultipleV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEPricingMultipleV3", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public OEPricingMultipleV3Response OEPricingMultipleV3(string connectString, string userCode, OEPricingMultipleV3Request requestObject) {
                // Blocking call under SOAP action Infor.WS/OEPricingMultipleV3.
                object[] results = this.Invoke("OEPricingMultipleV3", new object[] {
                            connectString,
                            userCode,
                            requestObject});
                // Returns element 0 as OEPricingMultipleV3Response.
                return ((OEPricingMultipleV3Response)(results[0]));
            }
            
            /// <remarks/>
            public System.IAsyncResult BeginOEPricingMultipleV3(string connectString, string userCode, OEPricingMultipleV3Request requestObject, System.AsyncCallback callback, object asyncState) {
                // Non-blocking start for OEPricingMultipleV3.
                return this.BeginInvoke("OEPricingMultipleV3", new object[] {
                            connectString,
                            userCode,
                            requestObject}, callback, asyncState);
            }
            
            /// <remarks/>
            public OEPricingMultipleV3Response EndOEPricingMultipleV3(System.IAsyncResult asyncResult) {
                // Finishes the Begin call and rethrows any failure before the cast.
                object[] results = this.EndInvoke(asyncResult);
                return ((OEPricingMultipleV3Response)(results[0]));
            }
            
            /// <remarks/>
            public void OEPricingMultipleV3Async(string connectString, string userCode, OEPricingMultipleV3Request requestObject) {
                // Forwards with userState null.
                this.OEPricingMultipleV3Async(connectString, userCode, requestObject, null);
            }
            
            /// <remarks/>
            public void OEPricingMultipleV3Async(string connectString, string userCode, OEPricingMultipleV3Request requestObject, object userState) {
                // The OEPricingMultipleV3 callback is made once and reused.
                if ((this.OEPricingMultipleV3OperationCompleted == null)) {
                    this.OEPricingMultipleV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPricingMultipleV3OperationCompleted);
                }
                // Sends the request in the background. Completion goes to
                // OnOEPricingMultipleV3OperationCompleted.
                this.InvokeAsync("OEPricingMultipleV3", new object[] {
                            connectString,
                            userCode,
                            requestObject}, this.OEPricingMultipleV3OperationCompleted, userState);
            }
            
            private void OnOEPricingMultipleV3OperationCompleted(object arg) {
                // No handler means no notification of the result or error.
                if ((this.OEPricingMultipleV3Completed != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    // Builds OEPricingMultipleV3CompletedEventArgs and raises the event.
                    this.OEPricingMultipleV3Completed(this, new OEPricingMultipleV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }

            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEPricingV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public OEPricingV2Response OEPricingV2(string connectString, string userCode, OEPricingV2Request requestObject) {
                // Blocking call under SOAP action Infor.WS/OEPricingV2, with OEPricingV2 request
                // and response types.
                object[] results = this.Invoke("OEPricingV2", new object[] {
                            connectString,
                            userCode,
                            requestObject});
                // Element 0 cast to OEPricingV2Response.
                return ((OEPricingV2Response)(results[0]));
            }
            
            /// <remarks/>
            public System.IAsyncResult BeginOEPricingV2(string connectString, string userCode, OEPricingV2Request requestObject, System.AsyncCallback callback, object asyncState) {
                // Starts OEPricingV2 asynchronously.
                return this.BeginInvoke("OEPricingV2", new object[] {
                            connectString,
                            userCode,
                            requestObject}, callback, asyncState);
            }
            
            /// <remarks/>
            public OEPricingV2Response EndOEPricingV2(System.IAsyncResult asyncResult) {
                // Waits for and unwraps the result of BeginOEPricingV2, throwing on failure.
                object[] results = this.EndInvoke(asyncResult);
                return ((OEPricingV2Response)(results[0]));
            }
            
            /// <remarks/>
            public void OEPricingV2Async(string connectString, string userCode, OEPricingV2Request requestObject) {
                // Null-userState overload.
                this.OEPricingV2Async(connectString, userCode, requestObject, null);
            }
            
            /// <remarks/>
            public void OEPricingV2Async(string connectString, string userCode, OEPricingV2Request requestObject, object userState) {
                // First-use creation of the OEPricingV2 callback, shared afterwards.
                if ((this.OEPricingV2OperationCompleted == null)) {
                    this.OEPricingV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPricingV2OperationCompleted);
                }
                // Queues the request. The OEPricingV2Completed event carries the outcome.
                this.InvokeAsync("OEPricingV2", new object[] {
                            connectString,
                            userCode,
                            requestObject}, this.OEPricingV2OperationCompleted, userState);
            }
            
            private void OnOEPricingV2OperationCompleted(object arg) {
                // The event fires only when subscribed.
                if ((this.OEPricingV2Completed != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    // Wraps the completion state in OEPricingV2CompletedEventArgs.
                    this.OEPricingV2Completed(this, new OEPricingV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEPricingV3", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            public OEPricingV3Response OEPricingV3(string connectString, string userCode, OEPricingV3Request requestObject) {
                // Blocking call under SOAP action Infor.WS/OEPricingV3. Its name string is also
                // what the Begin and Async variants below use to reach this attribute.
                object[] results = this.Invoke("OEPricingV3", new object[] {
                            connectString,
                            userCode,
                            requestObject});
                // Casts element 0 to OEPricingV3Response.
                return ((OEPricingV3Response)(results[0]));
            }

            /// <remarks/>
            public System.IAsyncResult BeginOEPricingV3(string connectString, string userCode, OEPricingV3Request requestObject, System.AsyncCallback callback, object asyncState) {
                // Starts OEPricingV3 without blocking and returns the handle for EndOEPricingV3.
                return this.BeginInvoke("OEPricingV3", new object[] {
                            connectString,
                            userCode,
                            requestObject}, callback, asyncState);
            }
            
            /// <remarks/>
            public OEPricingV3Response EndOEPricingV3(System.IAsyncResult asyncResult) {
                // Blocks if the call is still running and rethrows any error from it.
                object[] results = this.EndInvoke(asyncResult);
                return ((OEPricingV3Response)(results[0]));
            }
            
            /// <remarks/>
            public void OEPricingV3Async(string connectString, string userCode, OEPricingV3Request requestObject) {
                // Forwards to the four-argument OEPricingV3Async overload with a null userState,
                // so the completed event reports no caller state for this call.
                this.OEPricingV3Async(connectString, userCode, requestObject, null);
            }
        }
}
