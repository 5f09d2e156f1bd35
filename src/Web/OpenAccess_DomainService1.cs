/*
 * Defines the client-side data types that the Silverlight application receives from a RIA Services
 * domain service: two entities derived from Entity, Car and Category, and one complex object
 * derived from ComplexObject, CarInfo. Most property setters follow one pattern: compare with the
 * stored field, and only on a real change raise the changing notification, validate the incoming
 * value, store it and raise the changed notification. Ordered this way, the entity's change
 * tracking is notified while the old value is still in place. Key properties and
 * OpenAccessGenerated skip the changing notification and raise a plain property change instead.
 * Each entity returns its integer key from GetIdentity.
 */
namespace OA.SL.RIA.StoredProc.Web
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    

    /// <summary>
    /// OpenAccess Entity Car
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/OA.SL.RIA.StoredProc.Web")]
    public sealed class Car : Entity
    {
        /// <summary>
        /// Backing fields for the Car properties, written only through the setters below. Most are
        /// nullable, so a column with no value arrives as null rather than as false, zero or 0.0.
        /// </summary>
        private bool? _abs;
        private bool? _airConditioner;
        private bool? _asr;
        private bool? _available;
        private int _carID;
        private short? _carYear;
        private int? _categoryID;
        private bool? _dvdPlayer;
        private string _imageFileName;
        private double? _latitude;
        private double? _longitude;
        private string _make;
        private string _model;
        private bool? _mp3Player;
        private bool? _navigation;
        private int? _numberOfRatings;
        private string[] _openAccessGenerated;
        private decimal? _rating;
        private string _tagNumber;
        
    
        /// <summary>
        /// DataMember makes the property part of the serialized contract. RoundtripOriginal keeps
        /// its original value to be sent back with changes, and ConcurrencyCheck marks it for
        /// comparison when an update is checked for conflicts. The same three attributes recur on
        /// most Car and Category properties.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public bool? ABS
        {
            get
            {
                return this._abs;
            }
            set
            {
                // Lifted nullable comparison treats null, false and true as three distinct values.
                // Setting null to false counts as a change, while setting true to true returns
                // without raising any notification.
                if ((this._abs != value))
                {
                    // The changing notification comes before validation and assignment so that
                    // tracking sees the value still in place. The changed notification comes last,
                    // once the field holds the new value.
                    this.RaiseDataMemberChanging("ABS");
                    // Validation gets the incoming value before the field is written. Any
                    // attributes on the property, such as a StringLength limit, are therefore
                    // checked against the new value rather than the stored one.
                    this.ValidateProperty("ABS", value);
                    this._abs = value;
                    this.RaiseDataMemberChanged("ABS");
                }
            }
        }
    
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public bool? AirConditioner
        {
            get
            {
                return this._airConditioner;
            }
            set
            {
                if ((this._airConditioner != value))
                {
                    this.RaiseDataMemberChanging("AirConditioner");
                    this.ValidateProperty("AirConditioner", value);
                    this._airConditioner = value;
                    this.RaiseDataMemberChanged("AirConditioner");
                }
            }
        }
    
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public bool? ASR
        {
            get
            {
                return this._asr;
            }
            set
            {
                if ((this._asr != value))
                {
                    this.RaiseDataMemberChanging("ASR");
                    this.ValidateProperty("ASR", value);
                    this._asr = value;
                    this.RaiseDataMemberChanged("ASR");
                }
            }
        }
    
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public bool? Available
        {
            get
            {
                return this._available;
            }
            set
            {
                if ((this._available != value))
                {
                    this.RaiseDataMemberChanging("Available");
                    this.ValidateProperty("Available", value);
                    this._available = value;
                    this.RaiseDataMemberChanged("Available");
                }
            }
        }
    
        /// <summary>
        /// CarID is the entity key. Editable(false, AllowInitialValue=true) lets the value be set
        /// to start with but marks it as not editable afterwards.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public int CarID
        {
            get
            {
                return this._carID;
            }
            set
            {
                if ((this._carID != value))
                {
                    // Unlike the data-member setters, the key setter raises no changing
                    // notification. It only validates, assigns and raises an ordinary property
                    // change.
                    this.ValidateProperty("CarID", value);
                    this._carID = value;
                    this.RaisePropertyChanged("CarID");
                }
            }
        }
    
        /// <summary>
        /// CarYear is a nullable short, so its range is limited to that of a 16-bit signed integer
        /// plus null.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public short? CarYear
        {
            get
            {
                return this._carYear;
            }
            set
            {
                if ((this._carYear != value))
                {
                    this.RaiseDataMemberChanging("CarYear");
                    this.ValidateProperty("CarYear", value);
                    this._carYear = value;
                    this.RaiseDataMemberChanged("CarYear");
                }
            }
        }
    
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public int? CategoryID
        {
            get
            {
                return this._categoryID;
            }
            set
            {
                if ((this._categoryID != value))
                {
                    this.RaiseDataMemberChanging("CategoryID");
                    this.ValidateProperty("CategoryID", value);
                    this._categoryID = value;
                    this.RaiseDataMemberChanged("CategoryID");
                }
            }
        }
    
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public bool? DVDPlayer
        {
            get
            {
                return this._dvdPlayer;
            }
            set
            {
                if ((this._dvdPlayer != value))
                {
                    this.RaiseDataMemberChanging("DVDPlayer");
                    this.ValidateProperty("DVDPlayer", value);
                    this._dvdPlayer = value;
                    this.RaiseDataMemberChanged("DVDPlayer");
                }
            }
        }
    
        /// <summary>
        /// StringLength(256) limits the file name to 256 characters when the property is validated.
        /// A null value passes this length check.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        [StringLength(256)]
        public string ImageFileName
        {
            get
            {
                return this._imageFileName;
            }
            set
            {
                if ((this._imageFileName != value))
                {
                    this.RaiseDataMemberChanging("ImageFileName");
                    this.ValidateProperty("ImageFileName", value);
                    this._imageFileName = value;
                    this.RaiseDataMemberChanged("ImageFileName");
                }
            }
        }
    
        /// <summary>
        /// Latitude and Longitude are nullable doubles with no range attribute on the client, so
        /// any double value, or null, is accepted by validation here.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public double? Latitude
        {
            get
            {
                return this._latitude;
            }
            set
            {
                if ((this._latitude != value))
                {
                    this.RaiseDataMemberChanging("Latitude");
                    this.ValidateProperty("Latitude", value);
                    this._latitude = value;
                    this.RaiseDataMemberChanged("Latitude");
                }
            }
        }
    
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public double? Longitude
        {
            get
            {
                return this._longitude;
            }
            set
            {
                if ((this._longitude != value))
                {
                    this.RaiseDataMemberChanging("Longitude");
                    this.ValidateProperty("Longitude", value);
                    this._longitude = value;
                    this.RaiseDataMemberChanged("Longitude");
                }
            }
        }
    
        /// <summary>
        /// StringLength(50) caps Make at 50 characters. "Audi" (4 characters) passes, while a
        /// 51-character string fails validation. Model below carries the same limit, and MainPage
        /// joins the two with a space for display.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        [StringLength(50)]
        public string Make
        {
            get
            {
                return this._make;
            }
            set
            {
                // String != compares contents, not references. A new string equal to the stored
                // one, such as "Audi" after "Audi", returns without any notification.
                if ((this._make != value))
                {
                    this.RaiseDataMemberChanging("Make");
                    this.ValidateProperty("Make", value);
                    this._make = value;
                    this.RaiseDataMemberChanged("Make");
                }
            }
        }
    
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        [StringLength(50)]
        public string Model
        {
            get
            {
                return this._model;
            }
            set
            {
                if ((this._model != value))
                {
                    this.RaiseDataMemberChanging("Model");
                    this.ValidateProperty("Model", value);
                    this._model = value;
                    this.RaiseDataMemberChanged("Model");
                }
            }
        }
    
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public bool? Mp3Player
        {
            get
            {
                return this._mp3Player;
            }
            set
            {
                if ((this._mp3Player != value))
                {
                    this.RaiseDataMemberChanging("Mp3Player");
                    this.ValidateProperty("Mp3Player", value);
                    this._mp3Player = value;
                    this.RaiseDataMemberChanged("Mp3Player");
                }
            }
        }
    
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public bool? Navigation
        {
            get
            {
                return this._navigation;
            }
            set
            {
                if ((this._navigation != value))
                {
                    this.RaiseDataMemberChanging("Navigation");
                    this.ValidateProperty("Navigation", value);
                    this._navigation = value;
                    this.RaiseDataMemberChanged("Navigation");
                }
            }
        }
    
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public int? NumberOfRatings
        {
            get
            {
                return this._numberOfRatings;
            }
            set
            {
                if ((this._numberOfRatings != value))
                {
                    this.RaiseDataMemberChanging("NumberOfRatings");
                    this.ValidateProperty("NumberOfRatings", value);
                    this._numberOfRatings = value;
                    this.RaiseDataMemberChanged("NumberOfRatings");
                }
            }
        }
    
        [Display(AutoGenerateField=false, AutoGenerateFilter=false, Description="OpenAccess Key", Name="-ID-")]
        [Editable(false)]
        [DataMember()]
        [ReadOnly(true)]
        [RoundtripOriginal()]
        public string[] OpenAccessGenerated
        {
            get
            {
                return this._openAccessGenerated;
            }
            set
            {
                // For a string[] the != operator compares references, not contents. Assigning a
                // new array with the same elements still counts as a change and raises a property
                // change.
                if ((this._openAccessGenerated != value))
                {
                    this.ValidateProperty("OpenAccessGenerated", value);
                    this._openAccessGenerated = value;
                    this.RaisePropertyChanged("OpenAccessGenerated");
                }
            }
        }
    
        /// <summary>
        /// Rating is a nullable decimal; no range attribute constrains it here.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        public decimal? Rating
        {
            get
            {
                return this._rating;
            }
            set
            {
                if ((this._rating != value))
                {
                    this.RaiseDataMemberChanging("Rating");
                    this.ValidateProperty("Rating", value);
                    this._rating = value;
                    this.RaiseDataMemberChanged("Rating");
                }
            }
        }
    
        /// <summary>
        /// TagNumber has the tightest limit in Car: 20 characters.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        [StringLength(20)]
        public string TagNumber
        {
            get
            {
                return this._tagNumber;
            }
            set
            {
                if ((this._tagNumber != value))
                {
                    this.RaiseDataMemberChanging("TagNumber");
                    this.ValidateProperty("TagNumber", value);
                    this._tagNumber = value;
                    this.RaiseDataMemberChanged("TagNumber");
                }
            }
        }
        
        /// <summary>
        /// Gets the identity of the entity.
        /// <returns>The value of the key property for this entity instance.</returns>
        /// </summary>
        public override object GetIdentity()
        {
            // Returns the boxed CarID, the value marked Key, as the entity's identity. Two Car
            // instances with the same CarID therefore report equal identities, whatever their
            // other fields hold.
            return this._carID;
        }
    }

    /// <summary>
    /// OpenAccess Complex Object CarInfo
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/OA.SL.RIA.StoredProc.Web")]
    public sealed class CarInfo : ComplexObject
    {
        /// <summary>
        /// Backing fields for CarInfo. As a complex object it has no key and no GetIdentity.
        /// </summary>
        private string _make;
        private string _model;
        
        /// <summary>
        /// CarInfo members carry only DataMember: no RoundtripOriginal, ConcurrencyCheck or length
        /// limit, so validation on set has no length rule to apply.
        /// </summary>
        [DataMember()]
        public string Make
        {
            get
            {
                return this._make;
            }
            set
            {
                // Same change-guarded sequence as the entity setters: a string equal by value to
                // the stored one raises nothing.
                if ((this._make != value))
                {
                    this.RaiseDataMemberChanging("Make");
                    this.ValidateProperty("Make", value);
                    this._make = value;
                    this.RaiseDataMemberChanged("Make");
                }
            }
        }
    
        [DataMember()]
        public string Model
        {
            get
            {
                return this._model;
            }
            set
            {
                if ((this._model != value))
                {
                    this.RaiseDataMemberChanging("Model");
                    this.ValidateProperty("Model", value);
                    this._model = value;
                    this.RaiseDataMemberChanged("Model");
                }
            }
        }
    }

    /// <summary>
    /// OpenAccess Entity Category
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/OA.SL.RIA.StoredProc.Web")]
    public sealed class Category : Entity
    {
        /// <summary>
        /// Backing fields for Category, which shares ImageFileName and OpenAccessGenerated with Car
        /// but is keyed by CategoryID.
        /// </summary>
        private int _categoryID;
        private string _categoryName;
        private string _imageFileName;
        private string[] _openAccessGenerated;
        
    
        /// <summary>
        /// CategoryID is the key of Category, settable to start with but not editable afterwards.
        /// Car.CategoryID holds an int? with the same name, but no association attribute links the
        /// two here.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [DataMember()]
        [ConcurrencyCheck()]
        [RoundtripOriginal()]
        public int CategoryID
        {
            get
            {
                return this._categoryID;
            }
            set
            {
                // As with CarID, the key setter skips the changing notification and raises an
                // ordinary property change after assignment.
                if ((this._categoryID != value))
                {
                    this.ValidateProperty("CategoryID", value);
                    this._categoryID = value;
                    this.RaisePropertyChanged("CategoryID");
                }
            }
        }
    
        /// <summary>
        /// CategoryName is limited to 50 characters, the same limit as Car.Make and Car.Model.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        [StringLength(50)]
        public string CategoryName
        {
            get
            {
                return this._categoryName;
            }
            set
            {
                if ((this._categoryName != value))
                {
                    this.RaiseDataMemberChanging("CategoryName");
                    this.ValidateProperty("CategoryName", value);
                    this._categoryName = value;
                    this.RaiseDataMemberChanged("CategoryName");
                }
            }
        }
    
        [DataMember()]
        [RoundtripOriginal()]
        [ConcurrencyCheck()]
        [StringLength(256)]
        public string ImageFileName
        {
            get
            {
                return this._imageFileName;
            }
            set
            {
                if ((this._imageFileName != value))
                {
                    this.RaiseDataMemberChanging("ImageFileName");
                    this.ValidateProperty("ImageFileName", value);
                    this._imageFileName = value;
                    this.RaiseDataMemberChanged("ImageFileName");
                }
            }
        }
    
        [Display(AutoGenerateField=false, AutoGenerateFilter=false, Description="OpenAccess Key", Name="-ID-")]
        [Editable(false)]
        [DataMember()]
        [ReadOnly(true)]
        [RoundtripOriginal()]
        public string[] OpenAccessGenerated
        {
            get
            {
                return this._openAccessGenerated;
            }
            set
            {
                // Reference comparison again: only a different array instance, or a change to or
                // from null, gets past this check.
                if ((this._openAccessGenerated != value))
                {
                    this.ValidateProperty("OpenAccessGenerated", value);
                    this._openAccessGenerated = value;
                    this.RaisePropertyChanged("OpenAccessGenerated");
                }
            }
        }
        
        /// <summary>
        /// Gets the identity of the entity.
        /// <returns>The value of the key property for this entity instance.</returns>
        /// </summary>
        public override object GetIdentity()
        {
            // Returns the boxed CategoryID as the identity of this Category. It depends on no
            // other field.
            return this._categoryID;
        }
    }
}
