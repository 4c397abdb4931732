/*
 * Exposes the form's child controls as internal virtual properties over private fields, and wires
 * each control's events to the form's handler methods inside the property setters. Each
 * event-bearing setter builds its handler delegates, detaches them from whatever control the field
 * held, stores the new control, then attaches them to it, so replacing or clearing a control moves
 * its subscriptions with it. Many inputs share one MouseEnter handler, frmClient_MouseEnter, and
 * the five order buttons share HandleOrderButtonsClick. Setters lock the form instance, and the
 * wiring happens only when a control is assigned through its property rather than its field.
 */
namespace RT {
    public partial class frmClient : MetroFramework.Forms.MetroForm {
        /// <summary>
        /// AccessedThroughProperty ties each underscore field to the property of the quoted name.
        /// Code should read and write the control through that property, because the event
        /// subscriptions are made in the property setter. Assigning the field directly stores the
        /// control but attaches no handlers and leaves the old control's handlers in place.
        /// </summary>
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblMbps")]
        private MetroFramework.Controls.MetroLabel _lblMbps;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblStatus")]
        private MetroFramework.Controls.MetroLabel _lblStatus;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("SplitContMain")]
        private global::System.Windows.Forms.SplitContainer _SplitContMain;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("SplitContainerLeft")]
        private global::System.Windows.Forms.SplitContainer _SplitContainerLeft;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("SplitContainerRight")]
        private global::System.Windows.Forms.SplitContainer _SplitContainerRight;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("chkOnTop")]
        private MetroFramework.Controls.MetroCheckBox _chkOnTop;

        /// <summary>
        /// Backing field for one of the five buttons whose Click goes to HandleOrderButtonsClick.
        /// The field alone carries no subscriptions; only the btCoverAllMkt setter adds them.
        /// </summary>
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btCoverAllMkt")]
        private MetroFramework.Controls.MetroButton _btCoverAllMkt;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("tbSymbol")]
        private MetroFramework.Controls.MetroTextBox _tbSymbol;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cboSide")]
        private MetroFramework.Controls.MetroComboBox _cboSide;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cboPriceType")]
        private MetroFramework.Controls.MetroComboBox _cboPriceType;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cboExchange")]
        private MetroFramework.Controls.MetroComboBox _cboExchange;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btSendOrder")]
        private MetroFramework.Controls.MetroButton _btSendOrder;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btBuyMKT")]
        private MetroFramework.Controls.MetroButton _btBuyMKT;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btSellMKT")]
        private MetroFramework.Controls.MetroButton _btSellMKT;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btCancelAll")]
        private MetroFramework.Controls.MetroButton _btCancelAll;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btSubscribe")]
        private MetroFramework.Controls.MetroButton _btSubscribe;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btConnect")]
        private MetroFramework.Controls.MetroButton _btConnect;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("nud_Quantity")]
        private global::System.Windows.Forms.NumericUpDown _nud_Quantity;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("nud_Price")]
        private global::System.Windows.Forms.NumericUpDown _nud_Price;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblSym")]
        private global::System.Windows.Forms.Label _lblSym;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbOrdType")]
        private global::System.Windows.Forms.Label _lbOrdType;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbSide")]
        private global::System.Windows.Forms.Label _lbSide;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbExng")]
        private global::System.Windows.Forms.Label _lbExng;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblPrice")]
        private global::System.Windows.Forms.Label _lblPrice;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblQuantity")]
        private global::System.Windows.Forms.Label _lblQuantity;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("gbPos")]
        private MetroFramework.Controls.MetroPanel _gbPos;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("chkRiskManager")]
        private MetroFramework.Controls.MetroCheckBox _chkRiskManager;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbTotalNPL")]
        private global::System.Windows.Forms.Label _lbTotalNPL;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbTotalNPLTitle")]
        private global::System.Windows.Forms.Label _lbTotalNPLTitle;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbTotalNRL")]
        private global::System.Windows.Forms.Label _lbTotalNRL;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbTotalNRLTitle")]
        private global::System.Windows.Forms.Label _lbTotalNRLTitle;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblPositions")]
        private MetroFramework.Controls.MetroLabel _lblPositions;

        /// <summary>
        /// Backing field for the positions grid. This is the control with the most handlers in this
        /// class: five events are hooked by the dgvPositions setter.
        /// </summary>
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("dgvPositions")]
        private global::System.Windows.Forms.DataGridView _dgvPositions;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbTotalQTY")]
        private global::System.Windows.Forms.Label _lbTotalQTY;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbTotalQTYTitle")]
        private global::System.Windows.Forms.Label _lbTotalQTYTitle;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbTotalURL")]
        private global::System.Windows.Forms.Label _lbTotalURL;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbTotalURLTitle")]
        private global::System.Windows.Forms.Label _lbTotalURLTitle;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbTotalGPL")]
        private global::System.Windows.Forms.Label _lbTotalGPL;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbTotalPlTitle")]
        private global::System.Windows.Forms.Label _lbTotalPlTitle;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("chkHidden")]
        private MetroFramework.Controls.MetroCheckBox _chkHidden;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("rtb_inMsg")]
        private global::System.Windows.Forms.RichTextBox _rtb_inMsg;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btTimeAndSale")]
        private MetroFramework.Controls.MetroButton _btTimeAndSale;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("chkLinkTos")]
        private MetroFramework.Controls.MetroCheckBox _chkLinkTos;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btChart")]
        private MetroFramework.Controls.MetroButton _btChart;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btTestStockSorter")]
        private global::System.Windows.Forms.Button _btTestStockSorter;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btSaveSym")]
        private MetroFramework.Controls.MetroButton _btSaveSym;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btLoadSym")]
        private MetroFramework.Controls.MetroButton _btLoadSym;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbxSavedSymbols")]
        private global::System.Windows.Forms.ListBox _lbxSavedSymbols;

        /// <summary>
        /// The properties are internal virtual, so a subclass can override them. An override that
        /// does not call the base setter also drops the event wiring that the base setter performs.
        /// This property has no events, so its setter only stores the value.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroLabel lblMbps {
            // DebuggerNonUserCode and DebuggerStepThrough make the debugger step over these
            // accessors instead of into them. A breakpoint placed inside an accessor can therefore
            // be skipped when stepping through code that reads or assigns a control.
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                // Returns whatever is stored, which is null before the first assignment and after
                // an assignment of null. Callers that may run before the form's controls are
                // assigned need to allow for null.
                return this._lblMbps;
            }
            // MethodImplOptions.Synchronized on an instance setter takes a lock on the form object
            // itself for the duration of the set. Setters of different controls on the same form
            // therefore serialize with each other and with any code that locks on the form
            // instance. Getters carry no such attribute and read the field without a lock.
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Plain store with no event work. Replacing the label here does not add the new
                // label to the form's Controls collection or remove the old one.
                this._lblMbps = value;
            }
        }

        /// <summary>
        /// Same pattern as lblMbps: a pass-through property over _lblStatus with no event
        /// subscriptions, so changing its text raises nothing handled here.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroLabel lblStatus {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lblStatus;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lblStatus = value;
            }
        }

        /// <summary>
        /// Pass-through property for the main SplitContainer. No events are wired, so splitter
        /// moves or resizes are not observed through this class.
        /// </summary>
        internal virtual global::System.Windows.Forms.SplitContainer SplitContMain {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._SplitContMain;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SplitContMain = value;
            }
        }

        /// <summary>
        /// Pass-through property for the left SplitContainer, with no handlers attached.
        /// </summary>
        internal virtual global::System.Windows.Forms.SplitContainer SplitContainerLeft {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._SplitContainerLeft;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SplitContainerLeft = value;
            }
        }

        /// <summary>
        /// Pass-through property for the right SplitContainer, with no handlers attached.
        /// </summary>
        internal virtual global::System.Windows.Forms.SplitContainer SplitContainerRight {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._SplitContainerRight;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._SplitContainerRight = value;
            }
        }

        /// <summary>
        /// chkOnTop hooks only CheckedChanged. Unlike most input controls in this class it does not
        /// route MouseEnter to frmClient_MouseEnter.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroCheckBox chkOnTop {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._chkOnTop;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // A new delegate is built on every set. Removal still works because two
                // EventHandler delegates over the same target object and method compare equal, so
                // the -= below removes the instance added by an earlier call to this setter.
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.chkOnTop_CheckedChanged);
                // The current control is captured before the field is overwritten. Without this
                // step the old control could not be found to detach it, and it would keep calling
                // chkOnTop_CheckedChanged after being replaced.
                MetroFramework.Controls.MetroCheckBox temp_Control = this._chkOnTop;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    // Removing a delegate that was never added is a no-op in C#, so this is
                    // harmless when the old control was assigned through the field and never
                    // subscribed.
                    temp_Control.CheckedChanged -= value_EventHandler;
                }
                // The field is written between detach and attach. If the new value is the same
                // control as the old one, it is first detached and then reattached, leaving
                // exactly one subscription rather than two.
                this._chkOnTop = value;
                // Reads the field again rather than using value directly. Both are equal here,
                // because the lock taken by Synchronized keeps other setters on this form from
                // changing the field between the two statements.
                temp_Control = this._chkOnTop;
                // Register new handler if any
                if ((temp_Control != null)) {
                    // The null check means assigning null only detaches. For example, if the field
                    // holds checkbox A and null is assigned, A loses its CheckedChanged handler,
                    // the field becomes null, and nothing is attached.
                    temp_Control.CheckedChanged += value_EventHandler;
                }
            }
        }

        /// <summary>
        /// btCoverAllMkt is one of five buttons whose Click goes to the shared
        /// HandleOrderButtonsClick. Because WinForms passes the clicked control as sender, that
        /// shared handler receives btCoverAllMkt, btSendOrder, btBuyMKT, btSellMKT or btCancelAll
        /// and can tell them apart only through sender.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroButton btCoverAllMkt {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._btCoverAllMkt;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // frmClient_MouseEnter is attached to the MouseEnter event of many controls in
                // this class, so it runs whenever the pointer enters any of them. It receives the
                // entered control as sender.
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                // Both delegates are built before any detach or attach, so the same pair of
                // instances is used for removal from the old control and for subscription on the
                // new one.
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.HandleOrderButtonsClick);
                MetroFramework.Controls.MetroButton temp_Control = this._btCoverAllMkt;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    // Both handlers are removed together. This keeps the old button from
                    // continuing to raise either event into the form after it is replaced.
                    temp_Control.MouseEnter -= value_EventHandler;
                    temp_Control.Click -= value_EventHandler1;
                }
                // Example of a swap: if the field holds button A and button B is assigned, A loses
                // its MouseEnter and Click handlers, and B gains one of each below. Assigning B a
                // second time removes and re-adds them, so each event still has one subscription.
                this._btCoverAllMkt = value;
                temp_Control = this._btCoverAllMkt;
                // Register new handler if any
                if ((temp_Control != null)) {
                    // MouseEnter and Click are separate events, so the order of these two
                    // subscriptions does not affect which handler runs when.
                    temp_Control.MouseEnter += value_EventHandler;
                    temp_Control.Click += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// tbSymbol hooks four events: TextChanged, KeyDown, KeyPress and Click. It does not hook
        /// MouseEnter, so entering the symbol box does not call frmClient_MouseEnter.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroTextBox tbSymbol {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._tbSymbol;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Each delegate type matches its event's signature. KeyDown needs KeyEventHandler
                // and KeyPress needs KeyPressEventHandler, while TextChanged and Click both use
                // plain EventHandler.
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.tbSymbol_TextChanged);
                global::System.Windows.Forms.KeyEventHandler value_KeyEventHandler = new global::System.Windows.Forms.KeyEventHandler(this.tbSymbol_KeyDown);
                global::System.Windows.Forms.KeyPressEventHandler value_KeyPressEventHandler = new global::System.Windows.Forms.KeyPressEventHandler(this.tbSymbol_KeyPress);
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.tbSymbol_Click);
                // Captures the current textbox so that all four handlers can be removed from it
                // before the field is replaced.
                MetroFramework.Controls.MetroTextBox temp_Control = this._tbSymbol;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    // All four subscriptions are removed from the old box. Skipping any one of
                    // them would leave that event on the old control still firing into the form's
                    // handler after the swap.
                    temp_Control.TextChanged -= value_EventHandler;
                    temp_Control.KeyDown -= value_KeyEventHandler;
                    temp_Control.KeyPress -= value_KeyPressEventHandler;
                    temp_Control.Click -= value_EventHandler1;
                }
                // Stores the new textbox. From the next step on, the tbSymbol getter returns this
                // control, and the handlers wired below apply to it.
                this._tbSymbol = value;
                temp_Control = this._tbSymbol;
                // Register new handler if any
                if ((temp_Control != null)) {
                    // For one keystroke, WinForms raises KeyDown before KeyPress. TextChanged
                    // follows once the text has actually changed. A handler that marks the key as
                    // handled in KeyDown or KeyPress can stop that change, and TextChanged then
                    // does not fire for it.
                    temp_Control.TextChanged += value_EventHandler;
                    temp_Control.KeyDown += value_KeyEventHandler;
                    temp_Control.KeyPress += value_KeyPressEventHandler;
                    // Click is attached last with the other three. A later assignment removes all
                    // four from this box together.
                    temp_Control.Click += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// cboSide hooks MouseEnter and SelectedIndexChanged. SelectedIndexChanged fires on
        /// programmatic changes to SelectedIndex as well as on user picks, so code that sets the
        /// side from elsewhere also runs cboSide_SelectedIndexChanged.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroComboBox cboSide {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._cboSide;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                // The change handler is specific to this combo, while the MouseEnter delegate
                // above is the shared form handler used by many controls.
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.cboSide_SelectedIndexChanged);
                MetroFramework.Controls.MetroComboBox temp_Control = this._cboSide;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter -= value_EventHandler;
                    // Both handlers leave the old combo before the field changes. A combo replaced
                    // without this step would still run cboSide_SelectedIndexChanged.
                    temp_Control.SelectedIndexChanged -= value_EventHandler1;
                }
                this._cboSide = value;
                temp_Control = this._cboSide;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    temp_Control.SelectedIndexChanged += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// cboPriceType follows the same wiring as cboSide. Its SelectedIndexChanged goes to
        /// cboPriceType_SelectedIndexChanged, and its MouseEnter goes to the shared
        /// frmClient_MouseEnter.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroComboBox cboPriceType {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._cboPriceType;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                // Built on each set. Removal relies on delegate equality: the target is the same
                // form and the method is the same, so the -= below matches the delegate attached
                // earlier.
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.cboPriceType_SelectedIndexChanged);
                MetroFramework.Controls.MetroComboBox temp_Control = this._cboPriceType;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter -= value_EventHandler;
                    temp_Control.SelectedIndexChanged -= value_EventHandler1;
                }
                // Stored between detach and attach. Reassigning the same combo therefore leaves
                // one subscription per event instead of doubling them.
                this._cboPriceType = value;
                temp_Control = this._cboPriceType;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    temp_Control.SelectedIndexChanged += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// cboExchange wires only MouseEnter. Changing its selection calls no handler in this
        /// class, so code that needs the exchange has to read the combo when it acts.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroComboBox cboExchange {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._cboExchange;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                MetroFramework.Controls.MetroComboBox temp_Control = this._cboExchange;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    // Only the one shared handler is detached, because it is the only one this
                    // setter ever attaches.
                    temp_Control.MouseEnter -= value_EventHandler;
                }
                this._cboExchange = value;
                temp_Control = this._cboExchange;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                }
            }
        }

        /// <summary>
        /// btSendOrder's Click goes to HandleOrderButtonsClick, which is shared with the cover-all,
        /// buy-market, sell-market and cancel-all buttons. Renaming or re-pointing this delegate
        /// changes the behavior of this button only.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroButton btSendOrder {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._btSendOrder;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                // Built per set and equal to the earlier instance for removal, because the target
                // and method are the same.
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.HandleOrderButtonsClick);
                MetroFramework.Controls.MetroButton temp_Control = this._btSendOrder;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter -= value_EventHandler;
                    temp_Control.Click -= value_EventHandler1;
                }
                // Field update between detach and attach. Assigning null here leaves the send
                // button with no Click handler from this class.
                this._btSendOrder = value;
                temp_Control = this._btSendOrder;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    temp_Control.Click += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// btBuyMKT uses the same two handlers as btSendOrder, so its Click reaches
        /// HandleOrderButtonsClick with btBuyMKT as sender.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroButton btBuyMKT {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._btBuyMKT;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.HandleOrderButtonsClick);
                MetroFramework.Controls.MetroButton temp_Control = this._btBuyMKT;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter -= value_EventHandler;
                    temp_Control.Click -= value_EventHandler1;
                }
                // Example of a swap: if button A is replaced by button B, clicking A afterwards no
                // longer reaches HandleOrderButtonsClick, while clicking B does, once.
                this._btBuyMKT = value;
                temp_Control = this._btBuyMKT;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    temp_Control.Click += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// btSellMKT is wired the same way as btBuyMKT: shared MouseEnter and shared order Click
        /// handler.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroButton btSellMKT {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._btSellMKT;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.HandleOrderButtonsClick);
                MetroFramework.Controls.MetroButton temp_Control = this._btSellMKT;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    // Both subscriptions leave the old sell button before the field is replaced.
                    temp_Control.MouseEnter -= value_EventHandler;
                    temp_Control.Click -= value_EventHandler1;
                }
                this._btSellMKT = value;
                temp_Control = this._btSellMKT;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    temp_Control.Click += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// btCancelAll is wired to HandleOrderButtonsClick like the order-placing buttons. Any
        /// distinction between cancelling and sending has to come from the sender the handler
        /// receives.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroButton btCancelAll {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._btCancelAll;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.HandleOrderButtonsClick);
                MetroFramework.Controls.MetroButton temp_Control = this._btCancelAll;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter -= value_EventHandler;
                    temp_Control.Click -= value_EventHandler1;
                }
                // Field update. The getter returns the new button as soon as this line runs, and
                // the handlers follow below.
                this._btCancelAll = value;
                temp_Control = this._btCancelAll;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    temp_Control.Click += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// btSubscribe has its own Click handler, btSubscribe_Click, rather than the shared order
        /// handler. It still shares frmClient_MouseEnter.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroButton btSubscribe {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._btSubscribe;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                // Per-button Click delegate, removed and re-added by equality on each assignment.
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.btSubscribe_Click);
                MetroFramework.Controls.MetroButton temp_Control = this._btSubscribe;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter -= value_EventHandler;
                    temp_Control.Click -= value_EventHandler1;
                }
                this._btSubscribe = value;
                temp_Control = this._btSubscribe;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    temp_Control.Click += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// btConnect pairs the shared MouseEnter handler with its own btConnect_Click.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroButton btConnect {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._btConnect;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                // Built fresh and matched by equality for the -= below. Because both target and
                // method are the same, a second assignment of the same button does not stack a
                // second Click handler.
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.btConnect_Click);
                MetroFramework.Controls.MetroButton temp_Control = this._btConnect;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter -= value_EventHandler;
                    temp_Control.Click -= value_EventHandler1;
                }
                this._btConnect = value;
                temp_Control = this._btConnect;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    temp_Control.Click += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// nud_Quantity hooks ValueChanged, which NumericUpDown raises when Value actually changes,
        /// whether by the user or by code. Setting Value to its current number raises nothing.
        /// Setting it outside Minimum to Maximum throws instead of raising the event.
        /// </summary>
        internal virtual global::System.Windows.Forms.NumericUpDown nud_Quantity {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._nud_Quantity;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                // The value handler is specific to the quantity box. The MouseEnter delegate above
                // is the shared form handler.
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.nud_Quantity_ValueChanged);
                global::System.Windows.Forms.NumericUpDown temp_Control = this._nud_Quantity;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter -= value_EventHandler;
                    // Both handlers are removed from the old box, so a replaced quantity box stops
                    // feeding nud_Quantity_ValueChanged.
                    temp_Control.ValueChanged -= value_EventHandler1;
                }
                this._nud_Quantity = value;
                temp_Control = this._nud_Quantity;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    temp_Control.ValueChanged += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// nud_Price is wired like nud_Quantity. Its ValueChanged goes to nud_Price_ValueChanged,
        /// with the same rule that only a real change of Value raises it.
        /// </summary>
        internal virtual global::System.Windows.Forms.NumericUpDown nud_Price {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._nud_Price;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.nud_Price_ValueChanged);
                global::System.Windows.Forms.NumericUpDown temp_Control = this._nud_Price;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter -= value_EventHandler;
                    temp_Control.ValueChanged -= value_EventHandler1;
                }
                // Stored between detach and attach. A null assignment leaves the price box
                // unwired.
                this._nud_Price = value;
                temp_Control = this._nud_Price;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    temp_Control.ValueChanged += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// lblSym is a plain WinForms Label with no events wired. The labels from here to
        /// lblQuantity are pass-through properties that only store and return the control.
        /// </summary>
        internal virtual global::System.Windows.Forms.Label lblSym {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lblSym;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lblSym = value;
            }
        }

        /// <summary>
        /// Pass-through for lbOrdType; no subscriptions are made.
        /// </summary>
        internal virtual global::System.Windows.Forms.Label lbOrdType {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lbOrdType;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lbOrdType = value;
            }
        }

        /// <summary>
        /// Pass-through for lbSide; no subscriptions are made.
        /// </summary>
        internal virtual global::System.Windows.Forms.Label lbSide {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lbSide;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lbSide = value;
            }
        }

        /// <summary>
        /// Pass-through for lbExng; no subscriptions are made.
        /// </summary>
        internal virtual global::System.Windows.Forms.Label lbExng {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lbExng;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lbExng = value;
            }
        }

        /// <summary>
        /// Pass-through for lblPrice; no subscriptions are made.
        /// </summary>
        internal virtual global::System.Windows.Forms.Label lblPrice {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lblPrice;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lblPrice = value;
            }
        }

        /// <summary>
        /// Pass-through for lblQuantity; no subscriptions are made.
        /// </summary>
        internal virtual global::System.Windows.Forms.Label lblQuantity {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lblQuantity;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lblQuantity = value;
            }
        }

        /// <summary>
        /// gbPos is a MetroPanel exposed without event wiring, so its setter only stores the panel.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroPanel gbPos {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._gbPos;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._gbPos = value;
            }
        }

        /// <summary>
        /// chkRiskManager hooks CheckedChanged and, unlike chkOnTop, also the shared MouseEnter.
        /// CheckedChanged fires when Checked flips, including when code sets it.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroCheckBox chkRiskManager {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._chkRiskManager;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.chkRiskManager_CheckedChanged);
                MetroFramework.Controls.MetroCheckBox temp_Control = this._chkRiskManager;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter -= value_EventHandler;
                    // Both handlers leave the old checkbox before the field changes.
                    temp_Control.CheckedChanged -= value_EventHandler1;
                }
                this._chkRiskManager = value;
                temp_Control = this._chkRiskManager;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    // CheckedChanged is attached after MouseEnter. They are separate events, so
                    // this order does not affect when either handler runs.
                    temp_Control.CheckedChanged += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// The total labels from here on come in value and title pairs, such as lbTotalNPL with
        /// lbTotalNPLTitle. None of them is wired to events, so their setters only store the label.
        /// </summary>
        internal virtual global::System.Windows.Forms.Label lbTotalNPL {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lbTotalNPL;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lbTotalNPL = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label lbTotalNPLTitle {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lbTotalNPLTitle;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lbTotalNPLTitle = value;
            }
        }

        /// <summary>
        /// Pass-through for lbTotalNRL, the value half of the NRL pair.
        /// </summary>
        internal virtual global::System.Windows.Forms.Label lbTotalNRL {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lbTotalNRL;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lbTotalNRL = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label lbTotalNRLTitle {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lbTotalNRLTitle;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lbTotalNRLTitle = value;
            }
        }

        /// <summary>
        /// lblPositions is a MetroLabel with no event wiring.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroLabel lblPositions {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lblPositions;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lblPositions = value;
            }
        }

        /// <summary>
        /// dgvPositions hooks five events: MouseEnter, MouseClick, SelectionChanged,
        /// ColumnHeaderMouseClick and CellFormatting. CellFormatting is raised whenever a cell's
        /// value is formatted for display, so dgvPositions_CellFormatting can run many times per
        /// repaint and is called far more often than the click handlers.
        /// </summary>
        internal virtual global::System.Windows.Forms.DataGridView dgvPositions {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._dgvPositions;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                // MouseClick uses MouseEventHandler, while ColumnHeaderMouseClick uses
                // DataGridViewCellMouseEventHandler, whose arguments carry the column and row
                // index of the header that was clicked.
                global::System.Windows.Forms.MouseEventHandler value_MouseEventHandler = new global::System.Windows.Forms.MouseEventHandler(this.dgvPositions_MouseClick);
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.dgvPositions_SelectionChanged);
                global::System.Windows.Forms.DataGridViewCellMouseEventHandler value_DataGridViewCellMouseEventHandler = new global::System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPositions_ColumnHeaderMouseClick);
                // The formatting delegate type gives its handler the cell's column and row index
                // and a value it can replace. What the grid shows is the handler's result, not the
                // stored cell value.
                global::System.Windows.Forms.DataGridViewCellFormattingEventHandler value_DataGridViewCellFormattingEventHandler = new global::System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvPositions_CellFormatting);
                // Captures the current grid so that all five subscriptions can be taken off it
                // before the field is replaced.
                global::System.Windows.Forms.DataGridView temp_Control = this._dgvPositions;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    // All five handlers are removed together. A replaced grid that kept
                    // CellFormatting would keep running the form's formatting code on every
                    // repaint.
                    temp_Control.MouseEnter -= value_EventHandler;
                    temp_Control.MouseClick -= value_MouseEventHandler;
                    temp_Control.SelectionChanged -= value_EventHandler1;
                    temp_Control.ColumnHeaderMouseClick -= value_DataGridViewCellMouseEventHandler;
                    temp_Control.CellFormatting -= value_DataGridViewCellFormattingEventHandler;
                }
                // Stores the new grid between detach and attach. Reassigning the same grid
                // therefore leaves one subscription per event.
                this._dgvPositions = value;
                temp_Control = this._dgvPositions;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    temp_Control.MouseClick += value_MouseEventHandler;
                    // SelectionChanged can also fire when rows are added, removed or re-sorted,
                    // not only on clicks, so dgvPositions_SelectionChanged runs on programmatic
                    // changes too.
                    temp_Control.SelectionChanged += value_EventHandler1;
                    temp_Control.ColumnHeaderMouseClick += value_DataGridViewCellMouseEventHandler;
                    // CellFormatting is attached last. Until this line runs, the new grid displays
                    // its raw cell values.
                    temp_Control.CellFormatting += value_DataGridViewCellFormattingEventHandler;
                }
            }
        }

        /// <summary>
        /// Pass-through for lbTotalQTY, with its title label next; neither is wired.
        /// </summary>
        internal virtual global::System.Windows.Forms.Label lbTotalQTY {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lbTotalQTY;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lbTotalQTY = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label lbTotalQTYTitle {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lbTotalQTYTitle;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lbTotalQTYTitle = value;
            }
        }

        /// <summary>
        /// Pass-through for lbTotalURL; no subscriptions are made.
        /// </summary>
        internal virtual global::System.Windows.Forms.Label lbTotalURL {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lbTotalURL;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lbTotalURL = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label lbTotalURLTitle {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lbTotalURLTitle;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lbTotalURLTitle = value;
            }
        }

        /// <summary>
        /// lbTotalGPL is paired with lbTotalPlTitle rather than a title of matching name. Both are
        /// stored as they stand, with no events.
        /// </summary>
        internal virtual global::System.Windows.Forms.Label lbTotalGPL {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lbTotalGPL;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lbTotalGPL = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label lbTotalPlTitle {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lbTotalPlTitle;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._lbTotalPlTitle = value;
            }
        }

        /// <summary>
        /// chkHidden is the only MetroCheckBox here with no handler at all. Toggling it raises
        /// nothing handled in this class, so its state can only be read where it is needed.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroCheckBox chkHidden {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._chkHidden;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._chkHidden = value;
            }
        }

        /// <summary>
        /// rtb_inMsg wires only the shared MouseEnter. Text changes in the box call no handler
        /// here.
        /// </summary>
        internal virtual global::System.Windows.Forms.RichTextBox rtb_inMsg {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._rtb_inMsg;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                global::System.Windows.Forms.RichTextBox temp_Control = this._rtb_inMsg;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    // Removes the single shared handler from the old box. Removing it is a no-op
                    // if it was never attached.
                    temp_Control.MouseEnter -= value_EventHandler;
                }
                this._rtb_inMsg = value;
                temp_Control = this._rtb_inMsg;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                }
            }
        }

        /// <summary>
        /// btTimeAndSale pairs the shared MouseEnter with its own Click handler,
        /// btTimeAndSale_Click.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroButton btTimeAndSale {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._btTimeAndSale;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.btTimeAndSale_Click);
                MetroFramework.Controls.MetroButton temp_Control = this._btTimeAndSale;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter -= value_EventHandler;
                    temp_Control.Click -= value_EventHandler1;
                }
                // Example: assigning null here detaches both handlers from the old button, and the
                // getter returns null from then on.
                this._btTimeAndSale = value;
                temp_Control = this._btTimeAndSale;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    temp_Control.Click += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// chkLinkTos hooks only CheckedChanged, like chkOnTop, and is left out of the shared
        /// MouseEnter handler.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroCheckBox chkLinkTos {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._chkLinkTos;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Built per set and removed by equality, so reassigning the same checkbox keeps a
                // single CheckedChanged subscription.
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.chkLinkTos_CheckedChanged);
                MetroFramework.Controls.MetroCheckBox temp_Control = this._chkLinkTos;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.CheckedChanged -= value_EventHandler;
                }
                this._chkLinkTos = value;
                temp_Control = this._chkLinkTos;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.CheckedChanged += value_EventHandler;
                }
            }
        }

        /// <summary>
        /// btChart pairs the shared MouseEnter with btChart_Click.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroButton btChart {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._btChart;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.btChart_Click);
                MetroFramework.Controls.MetroButton temp_Control = this._btChart;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter -= value_EventHandler;
                    temp_Control.Click -= value_EventHandler1;
                }
                // The field changes between detach and attach, as in the other setters, so a swap
                // moves both handlers to the new chart button.
                this._btChart = value;
                temp_Control = this._btChart;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    temp_Control.Click += value_EventHandler1;
                }
            }
        }

        /// <summary>
        /// btTestStockSorter is a standard WinForms Button rather than a MetroButton. It wires only
        /// Click to btTestStockSorter_Click, with no MouseEnter.
        /// </summary>
        internal virtual global::System.Windows.Forms.Button btTestStockSorter {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._btTestStockSorter;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.btTestStockSorter_Click);
                global::System.Windows.Forms.Button temp_Control = this._btTestStockSorter;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.Click -= value_EventHandler;
                }
                // Stores the new button. A null assignment leaves only the detach step done.
                this._btTestStockSorter = value;
                temp_Control = this._btTestStockSorter;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.Click += value_EventHandler;
                }
            }
        }

        /// <summary>
        /// btSaveSym wires only Click, to btSaveSym_Click. Entering it with the pointer does not
        /// call frmClient_MouseEnter.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroButton btSaveSym {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._btSaveSym;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.btSaveSym_Click);
                MetroFramework.Controls.MetroButton temp_Control = this._btSaveSym;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.Click -= value_EventHandler;
                }
                this._btSaveSym = value;
                temp_Control = this._btSaveSym;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.Click += value_EventHandler;
                }
            }
        }

        /// <summary>
        /// btLoadSym wires only Click, to btLoadSym_Click, mirroring btSaveSym.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroButton btLoadSym {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._btLoadSym;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.btLoadSym_Click);
                MetroFramework.Controls.MetroButton temp_Control = this._btLoadSym;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.Click -= value_EventHandler;
                }
                this._btLoadSym = value;
                temp_Control = this._btLoadSym;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.Click += value_EventHandler;
                }
            }
        }

        /// <summary>
        /// lbxSavedSymbols hooks MouseEnter and DoubleClick. Its DoubleClick handler is named
        /// lblSavedSymbols_DoubleClick, so a search for the list box's own name will not find the
        /// handler method.
        /// </summary>
        internal virtual global::System.Windows.Forms.ListBox lbxSavedSymbols {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            get {
                return this._lbxSavedSymbols;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerStepThrough()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler value_EventHandler = new global::System.EventHandler(this.frmClient_MouseEnter);
                // DoubleClick on a ListBox fires for a double click anywhere in the control,
                // including empty space below the items. The handler therefore cannot assume an
                // item is selected.
                global::System.EventHandler value_EventHandler1 = new global::System.EventHandler(this.lblSavedSymbols_DoubleClick);
                global::System.Windows.Forms.ListBox temp_Control = this._lbxSavedSymbols;
                // Unregister previous handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter -= value_EventHandler;
                    // Both handlers are removed from the old list box before the field is
                    // replaced.
                    temp_Control.DoubleClick -= value_EventHandler1;
                }
                this._lbxSavedSymbols = value;
                temp_Control = this._lbxSavedSymbols;
                // Register new handler if any
                if ((temp_Control != null)) {
                    temp_Control.MouseEnter += value_EventHandler;
                    // DoubleClick is attached last. After this line, double clicking the new list
                    // box runs lblSavedSymbols_DoubleClick once per double click.
                    temp_Control.DoubleClick += value_EventHandler1;
                }
            }
        }
    }
}
