/*
 * Client-side data layer for a WCF RIA Services domain service. Customer and Employee are entities
 * with validated, change-tracked properties, and the partial DomainService1 context ties them and
 * four other entity types to the remote service. Most property setters follow one order: changing
 * notice, attribute validation, store, changed notice. That lets the base Entity keep original
 * values for concurrency checks. The context builds its entity container through
 * CreateEntityContainer and exposes one EntitySet per registered type. Its query methods return
 * EntityQuery objects that a caller hands to Load, while CommitChanges and GetCarMakeModel go out
 * at once through the async contract and report back through InvokeOperation objects.
 */
namespace OA.SL.RIA.StoredProc.Web {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.ServiceModel.Web;
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    /// Customer as exchanged with the service under this data-contract namespace, which must match
    /// the server's contract for the members to deserialize. Every property carries
    /// RoundtripOriginal, and all but OpenAccessGenerated carry ConcurrencyCheck, so original
    /// values travel back with an update and can be compared with the stored row.
    /// </summary>
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/OA.SL.RIA.StoredProc.Web")]
    public sealed class Customer : Entity {
        
        /// <summary>
        /// Backing fields are written only through the setters below, which raise the notifications
        /// the base Entity relies on. Writing a field directly would skip both validation and
        /// change tracking.
        /// </summary>
        private string _address;
        
        private string _city;
        
        private string _country;
        
        private int _customerID;
        
        private string _drvLicNumber;
        
        private string _fullName;
        
        /// <summary>
        /// Held as an array reference, and the setter compares references. Assigning a new array
        /// with identical contents counts as a change, while altering elements of the current array
        /// raises nothing.
        /// </summary>
        private string[] _openAccessGenerated;
        
        private string _state;
        
        private string _zipCode;
        
        /// <summary>
        /// Leaves every field at its default: null strings, CustomerID 0 and a null array.
        /// </summary>
        public Customer() {
        }
        
        /// <summary>
        /// StringLength(100) caps Address at 100 characters, so a 101-character value fails the
        /// check made in ValidateProperty. ConcurrencyCheck with RoundtripOriginal keeps the value
        /// as first loaded, for comparison when an update is sent.
        /// </summary>
        [ConcurrencyCheck()]
        [StringLength(100)]
        [DataMember()]
        [RoundtripOriginal()]
        public string Address {
            get {
                return this._address;
            }
            set {
                // String != compares contents. Assigning the same text again does nothing: no
                // events, no validation, and the entity stays unmodified.
                if ((this._address != value)) {
                    // Raised before the field changes so the base Entity still sees the old value
                    // and can record it as the original. Moving this after the assignment would
                    // lose the original that concurrency checks send back.
                    this.RaiseDataMemberChanging("Address");
                    // Runs the attribute checks against the incoming value before it is stored.
                    this.ValidateProperty("Address", value);
                    this._address = value;
                    // Comes after the store so listeners and change tracking read the new value.
                    this.RaiseDataMemberChanged("Address");
                }
            }
        }
        
        /// <summary>
        /// City follows the Address setter order with a 50-character limit.
        /// </summary>
        [ConcurrencyCheck()]
        [StringLength(50)]
        [DataMember()]
        [RoundtripOriginal()]
        public string City {
            get {
                return this._city;
            }
            set {
                if ((this._city != value)) {
                    this.RaiseDataMemberChanging("City");
                    this.ValidateProperty("City", value);
                    this._city = value;
                    this.RaiseDataMemberChanged("City");
                }
            }
        }
        
        /// <summary>
        /// Country allows up to 100 characters, the same limit as Address.
        /// </summary>
        [ConcurrencyCheck()]
        [StringLength(100)]
        [DataMember()]
        [RoundtripOriginal()]
        public string Country {
            get {
                return this._country;
            }
            set {
                if ((this._country != value)) {
                    this.RaiseDataMemberChanging("Country");
                    this.ValidateProperty("Country", value);
                    this._country = value;
                    this.RaiseDataMemberChanged("Country");
                }
            }
        }
        
        /// <summary>
        /// Key with Editable(false, AllowInitialValue=true): the attribute allows the ID to be
        /// given an initial value but marks it as not editable afterward.
        /// </summary>
        [ConcurrencyCheck()]
        [Key()]
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [RoundtripOriginal()]
        public int CustomerID {
            get {
                return this._customerID;
            }
            set {
                // The key setter has no DataMemberChanging/Changed pair and raises only
                // RaisePropertyChanged. Setting the key is therefore not recorded the way an edit
                // to a data field is.
                if ((this._customerID != value)) {
                    this.ValidateProperty("CustomerID", value);
                    this._customerID = value;
                    this.RaisePropertyChanged("CustomerID");
                }
            }
        }
        
        /// <summary>
        /// DrvLicNumber is limited to 50 characters and uses the same four-step setter as Address.
        /// </summary>
        [ConcurrencyCheck()]
        [StringLength(50)]
        [DataMember()]
        [RoundtripOriginal()]
        public string DrvLicNumber {
            get {
                return this._drvLicNumber;
            }
            set {
                if ((this._drvLicNumber != value)) {
                    this.RaiseDataMemberChanging("DrvLicNumber");
                    this.ValidateProperty("DrvLicNumber", value);
                    this._drvLicNumber = value;
                    this.RaiseDataMemberChanged("DrvLicNumber");
                }
            }
        }
        
        /// <summary>
        /// FullName allows up to 80 characters; for example, an 81-character name fails validation.
        /// </summary>
        [ConcurrencyCheck()]
        [StringLength(80)]
        [DataMember()]
        [RoundtripOriginal()]
        public string FullName {
            get {
                return this._fullName;
            }
            set {
                if ((this._fullName != value)) {
                    this.RaiseDataMemberChanging("FullName");
                    this.ValidateProperty("FullName", value);
                    this._fullName = value;
                    this.RaiseDataMemberChanged("FullName");
                }
            }
        }
        
        [ReadOnly(true)]
        [Display(Description="OpenAccess Key", AutoGenerateField=false, AutoGenerateFilter=false, Name="-ID-")]
        [Editable(false, AllowInitialValue=false)]
        [RoundtripOriginal()]
        [DataMember()]
        public string[] OpenAccessGenerated {
            get {
                return this._openAccessGenerated;
            }
            set {
                if ((this._openAccessGenerated != value)) {
                    // Like the key, this setter validates and raises only RaisePropertyChanged,
                    // with no data-member changing notice.
                    this.ValidateProperty("OpenAccessGenerated", value);
                    this._openAccessGenerated = value;
                    this.RaisePropertyChanged("OpenAccessGenerated");
                }
            }
        }
        
        /// <summary>
        /// State is limited to 50 characters.
        /// </summary>
        [StringLength(50)]
        [ConcurrencyCheck()]
        [DataMember()]
        [RoundtripOriginal()]
        public string State {
            get {
                return this._state;
            }
            set {
                if ((this._state != value)) {
                    this.RaiseDataMemberChanging("State");
                    this.ValidateProperty("State", value);
                    this._state = value;
                    this.RaiseDataMemberChanged("State");
                }
            }
        }
        
        /// <summary>
        /// ZIPCode allows at most 20 characters, so a 21-character value fails ValidateProperty.
        /// </summary>
        [StringLength(20)]
        [ConcurrencyCheck()]
        [DataMember()]
        [RoundtripOriginal()]
        public string ZIPCode {
            get {
                return this._zipCode;
            }
            set {
                if ((this._zipCode != value)) {
                    this.RaiseDataMemberChanging("ZIPCode");
                    this.ValidateProperty("ZIPCode", value);
                    this._zipCode = value;
                    this.RaiseDataMemberChanged("ZIPCode");
                }
            }
        }
        
        /// <summary>
        /// Returns the CustomerID boxed as the identity that the entity set uses to recognize the
        /// same customer across loads. It is 0 until a key is assigned.
        /// </summary>
        public override object GetIdentity() {
            return _customerID;
        }
    }
    
    public sealed partial class DomainService1 : DomainContext {
        
        /// <summary>
        /// Registers six entity types for this context. EntitySetOperations.All permits add, edit
        /// and remove on each set on the client side. The entity-set properties further down can
        /// only retrieve types registered here.
        /// </summary>
        internal sealed class DomainService1EntityContainer : EntityContainer {
            
            public DomainService1EntityContainer() {
                this.CreateEntitySet<Car>(EntitySetOperations.All);
                this.CreateEntitySet<Category>(EntitySetOperations.All);
                this.CreateEntitySet<Customer>(EntitySetOperations.All);
                this.CreateEntitySet<Employee>(EntitySetOperations.All);
                this.CreateEntitySet<RentalOrder>(EntitySetOperations.All);
                this.CreateEntitySet<RentalRate>(EntitySetOperations.All);
            }
        }
        
        /// <summary>
        /// Async-pattern contract used by WebDomainClient, where each operation is a Begin/End
        /// pair. Begin starts the request, and End, given the same IAsyncResult, returns the result
        /// or surfaces the DomainServiceFault declared for that operation.
        /// </summary>
        [ServiceContractAttribute()]
        public interface IDomainService1Contract {
            
            /// <summary>
            /// CommitChanges returns a bool and, like GetCarMakeModel and SubmitChanges, has no
            /// WebGet attribute.
            /// </summary>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/CommitChanges", ReplyAction="http://tempuri.org/DomainService1/CommitChangesResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/CommitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginCommitChanges(System.AsyncCallback callback, object asyncState);
            
            bool EndCommitChanges(System.IAsyncResult result);
            
            /// <summary>
            /// Returns a plain IEnumerable&lt;CarInfo&gt; rather than a QueryResult wrapper.
            /// </summary>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/GetCarMakeModel", ReplyAction="http://tempuri.org/DomainService1/GetCarMakeModelResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/GetCarMakeModelDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetCarMakeModel(System.AsyncCallback callback, object asyncState);
            
            System.Collections.Generic.IEnumerable<CarInfo> EndGetCarMakeModel(System.IAsyncResult result);
            
            /// <summary>
            /// The query operations carry WebGet so they can be requested with HTTP GET. Each End
            /// call returns a QueryResult holding the entities.
            /// </summary>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/GetCars", ReplyAction="http://tempuri.org/DomainService1/GetCarsResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/GetCarsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetCars(System.AsyncCallback callback, object asyncState);
            
            QueryResult<Car> EndGetCars(System.IAsyncResult result);
            
            /// <summary>
            /// A second Car query with the same result type as GetCars, so rows from either
            /// operation load into the same Car set.
            /// </summary>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/GetCarsFromStoredProcedure", ReplyAction="http://tempuri.org/DomainService1/GetCarsFromStoredProcedureResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/GetCarsFromStoredProcedureDomainServiceFault" +
                "", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetCarsFromStoredProcedure(System.AsyncCallback callback, object asyncState);
            
            QueryResult<Car> EndGetCarsFromStoredProcedure(System.IAsyncResult result);
            
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/GetCategories", ReplyAction="http://tempuri.org/DomainService1/GetCategoriesResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/GetCategoriesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetCategories(System.AsyncCallback callback, object asyncState);
            
            QueryResult<Category> EndGetCategories(System.IAsyncResult result);
            
            /// <summary>
            /// Feeds Customer entities, whose identity is CustomerID, into the Customers set.
            /// </summary>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/GetCustomers", ReplyAction="http://tempuri.org/DomainService1/GetCustomersResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/GetCustomersDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetCustomers(System.AsyncCallback callback, object asyncState);
            
            QueryResult<Customer> EndGetCustomers(System.IAsyncResult result);
            
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/GetEmployees", ReplyAction="http://tempuri.org/DomainService1/GetEmployeesResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/GetEmployeesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetEmployees(System.AsyncCallback callback, object asyncState);
            
            QueryResult<Employee> EndGetEmployees(System.IAsyncResult result);
            
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/GetRentalOrders", ReplyAction="http://tempuri.org/DomainService1/GetRentalOrdersResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/GetRentalOrdersDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetRentalOrders(System.AsyncCallback callback, object asyncState);
            
            QueryResult<RentalOrder> EndGetRentalOrders(System.IAsyncResult result);
            
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/GetRentalRates", ReplyAction="http://tempuri.org/DomainService1/GetRentalRatesResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/GetRentalRatesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetRentalRates(System.AsyncCallback callback, object asyncState);
            
            QueryResult<RentalRate> EndGetRentalRates(System.IAsyncResult result);
            
            /// <summary>
            /// Sends the client's ChangeSetEntry list and returns entries, through which the
            /// outcome of the save comes back to the client.
            /// </summary>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DomainService1/SubmitChanges", ReplyAction="http://tempuri.org/DomainService1/SubmitChangesResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/DomainService1/SubmitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginSubmitChanges(System.Collections.Generic.IEnumerable<ChangeSetEntry> changeSet, System.AsyncCallback callback, object asyncState);
            
            System.Collections.Generic.IEnumerable<ChangeSetEntry> EndSubmitChanges(System.IAsyncResult result);
        }
    }
    
    /// <summary>
    /// Employee follows the Customer setter pattern. Every property but OpenAccessGenerated has
    /// ConcurrencyCheck, and all carry RoundtripOriginal.
    /// </summary>
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/OA.SL.RIA.StoredProc.Web")]
    public sealed class Employee : Entity {
        
        private int _employeeID;
        
        private string _employeeNumber;
        
        private string _firstName;
        
        private string _fullName;
        
        /// <summary>
        /// Nullable, so an absent salary stays null, distinct from 0.
        /// </summary>
        private Nullable<decimal> _hourlySalary;
        
        private string _lastName;
        
        private string[] _openAccessGenerated;
        
        private string _title;
        
        public Employee() {
        }
        
        [ConcurrencyCheck()]
        [Key()]
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [RoundtripOriginal()]
        public int EmployeeID {
            get {
                return this._employeeID;
            }
            set {
                if ((this._employeeID != value)) {
                    this.ValidateProperty("EmployeeID", value);
                    this._employeeID = value;
                    this.RaisePropertyChanged("EmployeeID");
                }
            }
        }
        
        /// <summary>
        /// EmployeeNumber is capped at 5 characters: "12345" passes and "123456" fails.
        /// </summary>
        [ConcurrencyCheck()]
        [StringLength(5)]
        [DataMember()]
        [RoundtripOriginal()]
        public string EmployeeNumber {
            get {
                return this._employeeNumber;
            }
            set {
                if ((this._employeeNumber != value)) {
                    this.RaiseDataMemberChanging("EmployeeNumber");
                    this.ValidateProperty("EmployeeNumber", value);
                    this._employeeNumber = value;
                    this.RaiseDataMemberChanged("EmployeeNumber");
                }
            }
        }
        
        /// <summary>
        /// FirstName and LastName each allow 32 characters. FullName below allows 66, which fits
        /// both plus two extra characters.
        /// </summary>
        [ConcurrencyCheck()]
        [StringLength(32)]
        [DataMember()]
        [RoundtripOriginal()]
        public string FirstName {
            get {
                return this._firstName;
            }
            set {
                if ((this._firstName != value)) {
                    this.RaiseDataMemberChanging("FirstName");
                    this.ValidateProperty("FirstName", value);
                    this._firstName = value;
                    this.RaiseDataMemberChanged("FirstName");
                }
            }
        }
        
        [ConcurrencyCheck()]
        [StringLength(66)]
        [DataMember()]
        [RoundtripOriginal()]
        public string FullName {
            get {
                return this._fullName;
            }
            set {
                if ((this._fullName != value)) {
                    this.RaiseDataMemberChanging("FullName");
                    this.ValidateProperty("FullName", value);
                    this._fullName = value;
                    this.RaiseDataMemberChanged("FullName");
                }
            }
        }
        
        /// <summary>
        /// No length or range attribute here, so validation puts no bound on the amount.
        /// </summary>
        [ConcurrencyCheck()]
        [DataMember()]
        [RoundtripOriginal()]
        public Nullable<decimal> HourlySalary {
            get {
                return this._hourlySalary;
            }
            set {
                // Lifted != treats two nulls as equal but null and 0 as different. Changing a null
                // salary to 0 therefore counts as an edit and raises both notifications.
                if ((this._hourlySalary != value)) {
                    this.RaiseDataMemberChanging("HourlySalary");
                    this.ValidateProperty("HourlySalary", value);
                    this._hourlySalary = value;
                    this.RaiseDataMemberChanged("HourlySalary");
                }
            }
        }
        
        [StringLength(32)]
        [ConcurrencyCheck()]
        [DataMember()]
        [RoundtripOriginal()]
        public string LastName {
            get {
                return this._lastName;
            }
            set {
                if ((this._lastName != value)) {
                    this.RaiseDataMemberChanging("LastName");
                    this.ValidateProperty("LastName", value);
                    this._lastName = value;
                    this.RaiseDataMemberChanged("LastName");
                }
            }
        }
        
        [ReadOnly(true)]
        [Display(Description="OpenAccess Key", AutoGenerateField=false, AutoGenerateFilter=false, Name="-ID-")]
        [Editable(false, AllowInitialValue=false)]
        [RoundtripOriginal()]
        [DataMember()]
        public string[] OpenAccessGenerated {
            get {
                return this._openAccessGenerated;
            }
            set {
                if ((this._openAccessGenerated != value)) {
                    this.ValidateProperty("OpenAccessGenerated", value);
                    this._openAccessGenerated = value;
                    this.RaisePropertyChanged("OpenAccessGenerated");
                }
            }
        }
        
        /// <summary>
        /// Title allows up to 80 characters.
        /// </summary>
        [StringLength(80)]
        [ConcurrencyCheck()]
        [DataMember()]
        [RoundtripOriginal()]
        public string Title {
            get {
                return this._title;
            }
            set {
                if ((this._title != value)) {
                    this.RaiseDataMemberChanging("Title");
                    this.ValidateProperty("Title", value);
                    this._title = value;
                    this.RaiseDataMemberChanged("Title");
                }
            }
        }
        
        /// <summary>
        /// Returns EmployeeID boxed as this entity's identity, 0 until a key is set.
        /// </summary>
        public override object GetIdentity() {
            return _employeeID;
        }
    }
    
    public sealed partial class DomainService1 : DomainContext {
        
        /// <summary>
        /// Default constructor uses the service path as a relative Uri, so WebDomainClient resolves
        /// it against where the application was loaded from. It chains to the Uri constructor,
        /// which wraps the address in a WebDomainClient over the contract, which is passed to the
        /// base.
        /// </summary>
        public DomainService1() : 
                this(new WebDomainClient<IDomainService1Contract>(new System.Uri("OA-SL-RIA-StoredProc-Web-DomainService1.svc", System.UriKind.Relative))) {
        }
        
        public DomainService1(System.Uri serviceUri) : 
                this(new WebDomainClient<IDomainService1Contract>(serviceUri)) {
        }
        
        /// <summary>
        /// Accepts any DomainClient, so a client other than the web one can be supplied.
        /// </summary>
        public DomainService1(DomainClient domainClient) : 
                base(domainClient) {
        }
        
        /// <summary>
        /// Each set property looks the set up in the container from CreateEntityContainer, so
        /// repeated reads reach the same set for that type.
        /// </summary>
        public EntitySet<Car> Cars {
            get {
                return base.EntityContainer.GetEntitySet<Car>();
            }
        }
        
        public EntitySet<Category> Categories {
            get {
                return base.EntityContainer.GetEntitySet<Category>();
            }
        }
        
        public EntitySet<Customer> Customers {
            get {
                return base.EntityContainer.GetEntitySet<Customer>();
            }
        }
        
        public EntitySet<Employee> Employees {
            get {
                return base.EntityContainer.GetEntitySet<Employee>();
            }
        }
        
        public EntitySet<RentalOrder> RentalOrders {
            get {
                return base.EntityContainer.GetEntitySet<RentalOrder>();
            }
        }
        
        public EntitySet<RentalRate> RentalRates {
            get {
                return base.EntityContainer.GetEntitySet<RentalRate>();
            }
        }
        
        /// <summary>
        /// Query methods only describe a request. ValidateMethod checks the call with no
        /// parameters, and CreateQuery marks it free of side effects and composable, so the caller
        /// can add filtering or sorting before loading. Nothing is sent until the query is loaded.
        /// </summary>
        public EntityQuery<Car> GetCarsQuery() {
            this.ValidateMethod("GetCarsQuery", null);
            return base.CreateQuery<Car>("GetCars", null, false, true);
        }
        
        /// <summary>
        /// Same as GetCarsQuery but targets the GetCarsFromStoredProcedure operation.
        /// </summary>
        public EntityQuery<Car> GetCarsFromStoredProcedureQuery() {
            this.ValidateMethod("GetCarsFromStoredProcedureQuery", null);
            return base.CreateQuery<Car>("GetCarsFromStoredProcedure", null, false, true);
        }
        
        /// <summary>
        /// Each remaining query method pairs one server operation name with its entity type and
        /// follows the same ValidateMethod then CreateQuery steps.
        /// </summary>
        public EntityQuery<Category> GetCategoriesQuery() {
            this.ValidateMethod("GetCategoriesQuery", null);
            return base.CreateQuery<Category>("GetCategories", null, false, true);
        }
        
        public EntityQuery<Customer> GetCustomersQuery() {
            this.ValidateMethod("GetCustomersQuery", null);
            return base.CreateQuery<Customer>("GetCustomers", null, false, true);
        }
        
        public EntityQuery<Employee> GetEmployeesQuery() {
            this.ValidateMethod("GetEmployeesQuery", null);
            return base.CreateQuery<Employee>("GetEmployees", null, false, true);
        }
        
        public EntityQuery<RentalOrder> GetRentalOrdersQuery() {
            this.ValidateMethod("GetRentalOrdersQuery", null);
            return base.CreateQuery<RentalOrder>("GetRentalOrders", null, false, true);
        }
        
        public EntityQuery<RentalRate> GetRentalRatesQuery() {
            this.ValidateMethod("GetRentalRatesQuery", null);
            return base.CreateQuery<RentalRate>("GetRentalRates", null, false, true);
        }
        
        /// <summary>
        /// Unlike the query methods, an invoke operation goes out at once, here marked as having
        /// side effects. The callback receives the finished InvokeOperation, and userState travels
        /// with it unchanged.
        /// </summary>
        public InvokeOperation<bool> CommitChanges(Action<InvokeOperation<bool>> callback, object userState) {
            this.ValidateMethod("CommitChanges", null);
            return this.InvokeOperation<bool>("CommitChanges", typeof(bool), null, true, callback, userState);
        }
        
        /// <summary>
        /// Overload without a callback. The non-generic InvokeOperation result is cast to
        /// InvokeOperation&lt;bool&gt;, and the caller reads Value after completion.
        /// </summary>
        public InvokeOperation<bool> CommitChanges() {
            this.ValidateMethod("CommitChanges", null);
            return ((InvokeOperation<bool>)(InvokeOperation("CommitChanges", typeof(bool), null, true, null, null)));
        }
        
        /// <summary>
        /// GetCarMakeModel also passes true for side effects even though it only returns data, and
        /// it takes no parameters.
        /// </summary>
        public InvokeOperation<IEnumerable<CarInfo>> GetCarMakeModel(Action<InvokeOperation<IEnumerable<CarInfo>>> callback, object userState) {
            this.ValidateMethod("GetCarMakeModel", null);
            return this.InvokeOperation<IEnumerable<CarInfo>>("GetCarMakeModel", typeof(IEnumerable<CarInfo>), null, true, callback, userState);
        }
        
        /// <summary>
        /// Callback-free overload, cast the same way as CommitChanges.
        /// </summary>
        public InvokeOperation<IEnumerable<CarInfo>> GetCarMakeModel() {
            this.ValidateMethod("GetCarMakeModel", null);
            return ((InvokeOperation<IEnumerable<CarInfo>>)(InvokeOperation("GetCarMakeModel", typeof(IEnumerable<CarInfo>), null, true, null, null)));
        }
        
        /// <summary>
        /// Creates the <see cref="EntityContainer"/> used to store entities of this domain context.
        /// </summary>
        protected override EntityContainer CreateEntityContainer() {
            // The base context calls this to build its container, and the returned instance backs
            // every EntitySet property above.
            return new DomainService1EntityContainer();
        }
    }
}
