/*
 * Defines two client-side WCF RIA Services entities, RentalOrder and RentalRate, which hold row
 * values on the Entity base class so that they can be edited and sent back. Each public property
 * wraps one private field, and every setter runs in a fixed order: it returns early if the value
 * is unchanged, calls the Changing hook, tells the base class a data member is about to change,
 * validates, stores the value, reports the change, then calls the Changed hook. The key and the
 * OpenAccessGenerated array skip the data-member calls and raise only a plain property
 * notification. GetIdentity passes each key field to the base class as the entity's identity.
 * Warning 1591, for public members without XML comments, is turned off here and restored at the
 * end.
 */
#pragma warning disable 1591

namespace OA.SL.RIA.StoredProc.Web
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'RentalOrder' domain class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/OA.SL.RIA.StoredProc.Web")]
    public sealed partial class RentalOrder : Entity
    {
        #region Extensibility Method Definitions
        /// <summary>
        /// This method is invoked from the constructor once initialization is complete and
        /// can be used for further object setup.
        /// </summary>
        partial void OnCreated();
        #endregion
        
        /// <summary>
        /// Does no setup of its own, so every field starts at its default (0, null or an empty
        /// Nullable) until loading or the caller assigns values. OnCreated is the only place for
        /// extra setup in another part of this partial class.
        /// </summary>
        public RentalOrder()
        {
            // If no other part of the partial class implements OnCreated, this call and its
            // declaration simply vanish, so the constructor costs nothing.
            this.OnCreated();
        }
        
        /// <summary>
        /// DataMember puts the value in the serialized contract. RoundtripOriginal sends the
        /// original value back on submit, and ConcurrencyCheck marks it for comparison with the
        /// stored row. Every property below that carries the same three attributes behaves the same
        /// way.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public int CarID
        {
            get
            {
                return this._carID;
            }
            set
            {
                // The check returns before any hook or event runs, so setting CarID from 7 to 7
                // does not mark the entity changed. Setting it from 7 to 8 runs all six steps
                // below.
                if ((this._carID != value))
                {
                    // The Changing hook sees the incoming value while the field still holds the
                    // old one, so an implementation can compare the two.
                    this.OnCarIDChanging(value);
                    // This call comes before the assignment so that the base class can note the
                    // edit while the old value is still in the field. Moving it after the
                    // assignment would give change tracking the new value as the starting state.
                    this.RaiseDataMemberChanging("CarID");
                    // Validation runs on the incoming value before it is stored, using the
                    // attributes declared on this property.
                    this.ValidateProperty("CarID", value);
                    // This is the only place the field is written once the instance is built. Code
                    // that writes _carID directly skips validation, tracking and notification.
                    this._carID = value;
                    // Raises the matching after-change notification, which bound controls and
                    // change tracking depend on. It must follow the assignment so listeners read
                    // the new value.
                    this.RaiseDataMemberChanged("CarID");
                    this.OnCarIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for CarID, read by the getter and written only by the setter.
        /// </summary>
        private int _carID;
        partial void OnCarIDChanging(int value);
        partial void OnCarIDChanged();
        
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public int CustomerID
        {
            get
            {
                return this._customerID;
            }
            set
            {
                if ((this._customerID != value))
                {
                    this.OnCustomerIDChanging(value);
                    this.RaiseDataMemberChanging("CustomerID");
                    this.ValidateProperty("CustomerID", value);
                    this._customerID = value;
                    this.RaiseDataMemberChanged("CustomerID");
                    this.OnCustomerIDChanged();
                }
            }
        }
        private int _customerID;
        partial void OnCustomerIDChanging(int value);
        partial void OnCustomerIDChanged();
        
        /// <summary>
        /// DateProcessed is a Nullable&lt;DateTime&gt;, so null stands for no value. The lifted !=
        /// treats null and null as equal, and null against a real date as different.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public System.Nullable<System.DateTime> DateProcessed
        {
            get
            {
                return this._dateProcessed;
            }
            set
            {
                // Both sides are Nullable<DateTime>. Assigning null when the field is already null
                // does nothing, while assigning any date to a null field counts as a change.
                if ((this._dateProcessed != value))
                {
                    this.OnDateProcessedChanging(value);
                    this.RaiseDataMemberChanging("DateProcessed");
                    this.ValidateProperty("DateProcessed", value);
                    this._dateProcessed = value;
                    this.RaiseDataMemberChanged("DateProcessed");
                    this.OnDateProcessedChanged();
                }
            }
        }
        private System.Nullable<System.DateTime> _dateProcessed;
        partial void OnDateProcessedChanging(System.Nullable<System.DateTime> value);
        partial void OnDateProcessedChanged();
        
        /// <summary>
        /// Days is a nullable int with no range attribute, so validation accepts null, zero and
        /// negative counts alike.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public System.Nullable<int> Days
        {
            get
            {
                return this._days;
            }
            set
            {
                // The lifted comparison treats null against 0 as unequal, so setting Days from
                // null to 0 runs the full change sequence.
                if ((this._days != value))
                {
                    this.OnDaysChanging(value);
                    this.RaiseDataMemberChanging("Days");
                    this.ValidateProperty("Days", value);
                    this._days = value;
                    this.RaiseDataMemberChanged("Days");
                    this.OnDaysChanged();
                }
            }
        }
        private System.Nullable<int> _days;
        partial void OnDaysChanging(System.Nullable<int> value);
        partial void OnDaysChanged();
        
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public int EmployeeID
        {
            get
            {
                return this._employeeID;
            }
            set
            {
                if ((this._employeeID != value))
                {
                    this.OnEmployeeIDChanging(value);
                    this.RaiseDataMemberChanging("EmployeeID");
                    this.ValidateProperty("EmployeeID", value);
                    this._employeeID = value;
                    this.RaiseDataMemberChanged("EmployeeID");
                    this.OnEmployeeIDChanged();
                }
            }
        }
        private int _employeeID;
        partial void OnEmployeeIDChanging(int value);
        partial void OnEmployeeIDChanged();
        
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public System.Nullable<int> MileageEnd
        {
            get
            {
                return this._mileageEnd;
            }
            set
            {
                if ((this._mileageEnd != value))
                {
                    this.OnMileageEndChanging(value);
                    this.RaiseDataMemberChanging("MileageEnd");
                    this.ValidateProperty("MileageEnd", value);
                    this._mileageEnd = value;
                    this.RaiseDataMemberChanged("MileageEnd");
                    this.OnMileageEndChanged();
                }
            }
        }
        private System.Nullable<int> _mileageEnd;
        partial void OnMileageEndChanging(System.Nullable<int> value);
        partial void OnMileageEndChanged();
        
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public System.Nullable<int> MileageStart
        {
            get
            {
                return this._mileageStart;
            }
            set
            {
                if ((this._mileageStart != value))
                {
                    this.OnMileageStartChanging(value);
                    this.RaiseDataMemberChanging("MileageStart");
                    this.ValidateProperty("MileageStart", value);
                    this._mileageStart = value;
                    this.RaiseDataMemberChanged("MileageStart");
                    this.OnMileageStartChanged();
                }
            }
        }
        private System.Nullable<int> _mileageStart;
        partial void OnMileageStartChanging(System.Nullable<int> value);
        partial void OnMileageStartChanged();
        
        [DataMember()]
        [Display(AutoGenerateField=false, AutoGenerateFilter=false, Description="OpenAccess Key", Name="-ID-")]
        [Editable(false), ReadOnly(true)]
        [RoundtripOriginal()]
        public string[] OpenAccessGenerated
        {
            get
            {
                return this._openAccessGenerated;
            }
            set
            {
                // For a string[] the != operator compares references, not contents. A new array
                // with the same elements therefore counts as a change, and changing elements
                // inside the current array is never detected here.
                if ((this._openAccessGenerated != value))
                {
                    // The Changing hook receives the new array reference before it is stored.
                    this.OnOpenAccessGeneratedChanging(value);
                    this.ValidateProperty("OpenAccessGenerated", value);
                    this._openAccessGenerated = value;
                    // Only a plain property notification is raised here, with no data-member
                    // changing or changed call. Replacing the array notifies listeners but does
                    // not go through the data-member path the ordinary columns use.
                    this.RaisePropertyChanged("OpenAccessGenerated");
                    this.OnOpenAccessGeneratedChanged();
                }
            }
        }
        private string[] _openAccessGenerated;
        partial void OnOpenAccessGeneratedChanging(string[] value);
        partial void OnOpenAccessGeneratedChanged();
        
        /// <summary>
        /// StringLength(50) lets validation in the setter reject longer text. A null status is not
        /// limited by this attribute.
        /// </summary>
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        [StringLength(50)]
        public string OrderStatus
        {
            get
            {
                return this._orderStatus;
            }
            set
            {
                // The string != operator compares contents, so assigning an equal string held in
                // another instance does nothing.
                if ((this._orderStatus != value))
                {
                    this.OnOrderStatusChanging(value);
                    this.RaiseDataMemberChanging("OrderStatus");
                    this.ValidateProperty("OrderStatus", value);
                    this._orderStatus = value;
                    this.RaiseDataMemberChanged("OrderStatus");
                    this.OnOrderStatusChanged();
                }
            }
        }
        private string _orderStatus;
        partial void OnOrderStatusChanging(string value);
        partial void OnOrderStatusChanged();
        
        /// <summary>
        /// OrderTotal is a nullable decimal. Null means no total, and 0 is a real, different value.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public System.Nullable<decimal> OrderTotal
        {
            get
            {
                return this._orderTotal;
            }
            set
            {
                // Decimal equality ignores scale. If 1.0m is stored, assigning 1.00m counts as
                // unchanged, so the stored value keeps scale 1 and no event fires.
                if ((this._orderTotal != value))
                {
                    this.OnOrderTotalChanging(value);
                    this.RaiseDataMemberChanging("OrderTotal");
                    this.ValidateProperty("OrderTotal", value);
                    this._orderTotal = value;
                    this.RaiseDataMemberChanged("OrderTotal");
                    this.OnOrderTotalChanged();
                }
            }
        }
        private System.Nullable<decimal> _orderTotal;
        partial void OnOrderTotalChanging(System.Nullable<decimal> value);
        partial void OnOrderTotalChanged();
        
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public System.Nullable<decimal> RateApplied
        {
            get
            {
                return this._rateApplied;
            }
            set
            {
                if ((this._rateApplied != value))
                {
                    this.OnRateAppliedChanging(value);
                    this.RaiseDataMemberChanging("RateApplied");
                    this.ValidateProperty("RateApplied", value);
                    this._rateApplied = value;
                    this.RaiseDataMemberChanged("RateApplied");
                    this.OnRateAppliedChanged();
                }
            }
        }
        private System.Nullable<decimal> _rateApplied;
        partial void OnRateAppliedChanging(System.Nullable<decimal> value);
        partial void OnRateAppliedChanged();
        
        /// <summary>
        /// Key marks this as the entity key. Editable(false, AllowInitialValue=true) allows a first
        /// value but not later edits, and ConcurrencyCheck plus RoundtripOriginal send its original
        /// value back like the other columns.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public int RentalOrderID
        {
            get
            {
                return this._rentalOrderID;
            }
            set
            {
                // For a new order the field starts at 0, so assigning 0 is ignored and any other
                // value runs the sequence below.
                if ((this._rentalOrderID != value))
                {
                    this.OnRentalOrderIDChanging(value);
                    // This validation step also applies the Editable rule, so setting the key may
                    // be refused once it already holds a value.
                    this.ValidateProperty("RentalOrderID", value);
                    this._rentalOrderID = value;
                    // The key raises only a plain property notification, not the data-member pair,
                    // because it identifies the row rather than being an edited column.
                    this.RaisePropertyChanged("RentalOrderID");
                    this.OnRentalOrderIDChanged();
                }
            }
        }
        private int _rentalOrderID;
        partial void OnRentalOrderIDChanging(int value);
        partial void OnRentalOrderIDChanged();
        
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public System.Nullable<System.DateTime> RentEndDate
        {
            get
            {
                return this._rentEndDate;
            }
            set
            {
                if ((this._rentEndDate != value))
                {
                    this.OnRentEndDateChanging(value);
                    this.RaiseDataMemberChanging("RentEndDate");
                    this.ValidateProperty("RentEndDate", value);
                    this._rentEndDate = value;
                    this.RaiseDataMemberChanged("RentEndDate");
                    this.OnRentEndDateChanged();
                }
            }
        }
        private System.Nullable<System.DateTime> _rentEndDate;
        partial void OnRentEndDateChanging(System.Nullable<System.DateTime> value);
        partial void OnRentEndDateChanged();
        
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public System.Nullable<System.DateTime> RentStartDate
        {
            get
            {
                return this._rentStartDate;
            }
            set
            {
                if ((this._rentStartDate != value))
                {
                    this.OnRentStartDateChanging(value);
                    this.RaiseDataMemberChanging("RentStartDate");
                    this.ValidateProperty("RentStartDate", value);
                    this._rentStartDate = value;
                    this.RaiseDataMemberChanged("RentStartDate");
                    this.OnRentStartDateChanged();
                }
            }
        }
        private System.Nullable<System.DateTime> _rentStartDate;
        partial void OnRentStartDateChanging(System.Nullable<System.DateTime> value);
        partial void OnRentStartDateChanged();
        
        /// <summary>
        /// StringLength(40) applies to TankLevel. It is a string with no other format rule, so any
        /// text up to 40 characters passes validation.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        [StringLength(40)]
        public string TankLevel
        {
            get
            {
                return this._tankLevel;
            }
            set
            {
                if ((this._tankLevel != value))
                {
                    this.OnTankLevelChanging(value);
                    this.RaiseDataMemberChanging("TankLevel");
                    this.ValidateProperty("TankLevel", value);
                    this._tankLevel = value;
                    this.RaiseDataMemberChanged("TankLevel");
                    this.OnTankLevelChanged();
                }
            }
        }
        private string _tankLevel;
        partial void OnTankLevelChanging(string value);
        partial void OnTankLevelChanged();

        /// <summary>
        /// The base class uses this value to tell orders apart. It returns the key boxed as an int,
        /// so two instances with the same RentalOrderID count as the same identity.
        /// </summary>
        public override object GetIdentity()
        {
            // Reads the field directly, not the property, so no hook runs. Until a key is
            // assigned, every new order reports 0.
            return _rentalOrderID;
        }
    }
    
    /// <summary>
    /// The 'RentalRate' domain class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/OA.SL.RIA.StoredProc.Web")]
    public sealed partial class RentalRate : Entity
    {
        #region Extensibility Method Definitions
        /// <summary>
        /// This method is invoked from the constructor once initialization is complete and
        /// can be used for further object setup.
        /// </summary>
        partial void OnCreated();
        #endregion
        
        /// <summary>
        /// Builds an empty rate: every price and CategoryID are null, and RentalRateID is 0, until
        /// loading or the caller fills them in.
        /// </summary>
        public RentalRate()
        {
            this.OnCreated();
        }
        
        /// <summary>
        /// CategoryID is nullable here, unlike the int ids on RentalOrder, so a rate may have no
        /// category. Its setter uses the same lifted null comparison.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public System.Nullable<int> CategoryID
        {
            get
            {
                return this._categoryID;
            }
            set
            {
                // Null to null is ignored, and null to 3 or 3 to null runs the full change
                // sequence.
                if ((this._categoryID != value))
                {
                    this.OnCategoryIDChanging(value);
                    this.RaiseDataMemberChanging("CategoryID");
                    this.ValidateProperty("CategoryID", value);
                    this._categoryID = value;
                    this.RaiseDataMemberChanged("CategoryID");
                    this.OnCategoryIDChanged();
                }
            }
        }
        private System.Nullable<int> _categoryID;
        partial void OnCategoryIDChanging(System.Nullable<int> value);
        partial void OnCategoryIDChanged();
        
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public System.Nullable<decimal> Daily
        {
            get
            {
                return this._daily;
            }
            set
            {
                if ((this._daily != value))
                {
                    this.OnDailyChanging(value);
                    this.RaiseDataMemberChanging("Daily");
                    this.ValidateProperty("Daily", value);
                    this._daily = value;
                    this.RaiseDataMemberChanged("Daily");
                    this.OnDailyChanged();
                }
            }
        }
        private System.Nullable<decimal> _daily;
        partial void OnDailyChanging(System.Nullable<decimal> value);
        partial void OnDailyChanged();
        
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public System.Nullable<decimal> Monthly
        {
            get
            {
                return this._monthly;
            }
            set
            {
                if ((this._monthly != value))
                {
                    this.OnMonthlyChanging(value);
                    this.RaiseDataMemberChanging("Monthly");
                    this.ValidateProperty("Monthly", value);
                    this._monthly = value;
                    this.RaiseDataMemberChanged("Monthly");
                    this.OnMonthlyChanged();
                }
            }
        }
        private System.Nullable<decimal> _monthly;
        partial void OnMonthlyChanging(System.Nullable<decimal> value);
        partial void OnMonthlyChanged();
        
        /// <summary>
        /// Same attributes as the RentalOrder array, in a different order, which does not change
        /// their effect. The array is hidden from generated UI, read-only, and sent back with its
        /// original value but not concurrency-checked.
        /// </summary>
        [DataMember()]
        [Display(AutoGenerateField=false, AutoGenerateFilter=false, Description="OpenAccess Key", Name="-ID-")]
        [RoundtripOriginal()]
        [Editable(false), ReadOnly(true)]
        public string[] OpenAccessGenerated
        {
            get
            {
                return this._openAccessGenerated;
            }
            set
            {
                // The comparison is by reference, so only a different array instance triggers the
                // setter's steps.
                if ((this._openAccessGenerated != value))
                {
                    this.OnOpenAccessGeneratedChanging(value);
                    this.ValidateProperty("OpenAccessGenerated", value);
                    this._openAccessGenerated = value;
                    this.RaisePropertyChanged("OpenAccessGenerated");
                    this.OnOpenAccessGeneratedChanged();
                }
            }
        }
        private string[] _openAccessGenerated;
        partial void OnOpenAccessGeneratedChanging(string[] value);
        partial void OnOpenAccessGeneratedChanged();
        
        /// <summary>
        /// RentalRateID is the key of a rate, and it may be set once under the Editable rule before
        /// it is fixed.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public int RentalRateID
        {
            get
            {
                return this._rentalRateID;
            }
            set
            {
                // A rate created here holds 0 in this field, so the first non-zero value is what
                // gives it its key.
                if ((this._rentalRateID != value))
                {
                    this.OnRentalRateIDChanging(value);
                    this.ValidateProperty("RentalRateID", value);
                    this._rentalRateID = value;
                    this.RaisePropertyChanged("RentalRateID");
                    this.OnRentalRateIDChanged();
                }
            }
        }
        private int _rentalRateID;
        partial void OnRentalRateIDChanging(int value);
        partial void OnRentalRateIDChanged();
        
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public System.Nullable<decimal> Weekly
        {
            get
            {
                return this._weekly;
            }
            set
            {
                if ((this._weekly != value))
                {
                    this.OnWeeklyChanging(value);
                    this.RaiseDataMemberChanging("Weekly");
                    this.ValidateProperty("Weekly", value);
                    this._weekly = value;
                    this.RaiseDataMemberChanged("Weekly");
                    this.OnWeeklyChanged();
                }
            }
        }
        private System.Nullable<decimal> _weekly;
        partial void OnWeeklyChanging(System.Nullable<decimal> value);
        partial void OnWeeklyChanged();

        /// <summary>
        /// Returns the boxed RentalRateID for the base class to match rates by key. Rates with
        /// equal keys therefore share one identity.
        /// </summary>
        public override object GetIdentity()
        {
            // Reads the field directly, so this call raises no events and runs no hooks.
            return _rentalRateID;
        }
    }
}
#pragma warning restore 1591
