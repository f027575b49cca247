/*
 * Holds one contact's profile in memory. It has an integer contact key, a nullable birthday, two
 * DateTime stamps and a long run of free-text string fields. Each value is exposed through a
 * get/set property that reads or writes its private backing field directly. No member checks,
 * trims, converts or links values, so a later read returns exactly what a caller assigned,
 * including null or an empty string. Nothing here loads or saves data. No call order is required,
 * because every property is independent of the others and a setter only touches its own field.
 */
namespace Allerex.SMS.Model.c
{
	using System;
	
	
	/// <summary>
	/// Mutable, non-sealed class with a single public parameterless constructor, so instances are
	/// made with new and filled through setters or an object initializer. It has no locking, so a
	/// caller that shares one object across threads while setting properties must coordinate access
	/// itself.
	/// </summary>
	public class c_mackay
	{
		/// <summary>
		/// An int, so an object from the parameterless constructor reports 0 here until a caller
		/// assigns a key. Nothing in the class tells a default zero from an assigned zero.
		/// </summary>
		private int _contactid;
		/// <summary>
		/// This and every other string field has no initializer, so each starts as null rather than
		/// as an empty string. Code that reads a property before it is set must allow for null, for
		/// example before calling Length or Trim on it.
		/// </summary>
		private string _privateaddress;
		private string _name;
		private string _business;
		private string _custname;
		private string _phone;
		private string _privatephone;
		private string _address;
		/// <summary>
		/// The only nullable field. The explicit = null gives the same value a DateTime? gets by
		/// default, so a fresh object reads null here, unlike setdate and updatetime, which cannot
		/// hold null.
		/// </summary>
		private DateTime? _birthday = null;
		private string _nickname;
		private string _jobtitle;
		private string _placebirth;
		private string _origo;
		/// <summary>
		/// Height and weight are stored as strings, so no unit, numeric type or range is enforced.
		/// A bare number and a number with a unit attached are both kept exactly as given, and any
		/// arithmetic needs a parse by the caller.
		/// </summary>
		private string _height;
		private string _weight;
		private string _fiveorgans;
		private string _hightschool;
		private string _college;
		/// <summary>
		/// This date-like value is text rather than DateTime, as are anniversay, employdate and
		/// nowemploydate, so the stored format is whatever the caller passes. Comparing or sorting
		/// these values compares strings: ordinally "2-1" sorts after "10-1" because '2' is greater
		/// than '1', whatever dates they stand for.
		/// </summary>
		private string _graduationdate;
		private string _degree;
		private string _awards;
		private string _institute;
		private string _sorority;
		private string _goodsport;
		private string _association;
		private string _minddegree;
		private string _edubackground;
		private string _army;
		private string _permanentgrade;
		private string _armyattitude;
		private string _maritalstatus;
		private string _spousename;
		private string _spouseedu;
		private string _spouseinter;
		private string _anniversay;
		private string _childrens;
		private string _custody;
		private string _childrensedu;
		private string _childrenhobby;
		private string _lastwork;
		private string _lastcompany;
		private string _lastcomaddress;
		private string _employdate;
		private string _employbusiness;
		private string _nowlastbusiness;
		private string _nowemploydate;
		private string _statusinoffice;
		private string _tradeblock;
		private string _tradebusiness;
		private string _haveadviser;
		private string _otherbiz;
		private string _relations;
		private string _reasons;
		private string _custunderstand;
		private string _connections;
		private string _ralationproperty;
		private string _custattitude;
		private string _custlongtarget;
		private string _custshorttarget;
		private string _prospectjudge;
		private string _thinkfuture;
		private string _thinkwhy;
		private string _privateclub;
		private string _joinpartyactive;
		private string _party;
		private string _partyforcust;
		private string _likeactivity;
		private string _howjoin;
		private string _religion;
		private string _likereligion;
		private string _custsecret;
		private string _subjectadvise;
		private string _casehistory;
		private string _drinkhabit;
		private string _drinkcategory;
		private string _opposedrink;
		private string _smoking;
		private string _opposesmoke;
		private string _lunchplace;
		private string _supperplace;
		private string _cuisine;
		private string _opposespringfor;
		private string _entertainment;
		private string _readbooks;
		private string _vacationway;
		private string _viewsport;
		private string _carlabel;
		private string _talksubject;
		private string _attentioner;
		private string _howattention;
		private string _describecust;
		private string _custachievenment;
		private string _privatorlongtarget;
		private string _privatorshorttarget;
		private string _morality;
		private string _custfeelcharge;
		private string _chargecontents;
		private string _changehabit;
		private string _somebodyadvise;
		private string _egocentricity;
		private string _moralityfeel;
		private string _keyquestion;
		private string _custimportent;
		private string _conflict;
		private string _hoarkae;
		private string _competition;
		private string _otherremark;
		/// <summary>
		/// A non-nullable DateTime, so an unset stamp reads as DateTime.MinValue
		/// (default(DateTime)) rather than null. A caller that needs to know whether a stamp was
		/// ever assigned has to compare against that value.
		/// </summary>
		private DateTime _setdate;
		/// <summary>
		/// Nothing in the class refreshes this stamp when another property changes. It moves only
		/// when its own setter is called.
		/// </summary>
		private DateTime _updatetime;
		/// <summary>
		/// Kept apart from _name and _custname. The three string fields are independent, and
		/// assigning one never changes another.
		/// </summary>
		private string _myname;
		
		/// <summary>
		/// Runs only the field initializers. Afterwards every string is null, contactid is 0,
		/// birthday is null and both DateTime stamps hold DateTime.MinValue.
		/// </summary>
		public c_mackay()
		{
		}
		
		/// <summary>
		/// The setter accepts any int, including zero and negative values, and applies no
		/// uniqueness or range rule.
		/// </summary>
		public int contactid
		{
			get
			{
				return this._contactid;
			}
			set
			{
				this._contactid = value;
			}
		}
		
		/// <summary>
		/// Every string property from here on follows one pattern. Get returns the backing field,
		/// and set stores the assigned reference with no trimming, length limit or null check.
		/// Assigning null therefore clears the value, and assigning an empty string keeps it empty
		/// rather than turning it into null.
		/// </summary>
		public string privateaddress
		{
			get
			{
				return this._privateaddress;
			}
			set
			{
				this._privateaddress = value;
			}
		}
		
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}
		
		public string business
		{
			get
			{
				return this._business;
			}
			set
			{
				this._business = value;
			}
		}
		
		public string custname
		{
			get
			{
				return this._custname;
			}
			set
			{
				this._custname = value;
			}
		}
		
		public string phone
		{
			get
			{
				return this._phone;
			}
			set
			{
				this._phone = value;
			}
		}
		
		public string privatephone
		{
			get
			{
				return this._privatephone;
			}
			set
			{
				this._privatephone = value;
			}
		}
		
		public string address
		{
			get
			{
				return this._address;
			}
			set
			{
				this._address = value;
			}
		}
		
		public string nickname
		{
			get
			{
				return this._nickname;
			}
			set
			{
				this._nickname = value;
			}
		}
		
		public string jobtitle
		{
			get
			{
				return this._jobtitle;
			}
			set
			{
				this._jobtitle = value;
			}
		}
		
		public string placebirth
		{
			get
			{
				return this._placebirth;
			}
			set
			{
				this._placebirth = value;
			}
		}
		
		public string origo
		{
			get
			{
				return this._origo;
			}
			set
			{
				this._origo = value;
			}
		}
		
		public string height
		{
			get
			{
				return this._height;
			}
			set
			{
				this._height = value;
			}
		}
		
		public string weight
		{
			get
			{
				return this._weight;
			}
			set
			{
				this._weight = value;
			}
		}
		
		public string fiveorgans
		{
			get
			{
				return this._fiveorgans;
			}
			set
			{
				this._fiveorgans = value;
			}
		}
		
		/// <summary>
		/// Names such as hightschool, anniversay, custachievenment and ralationproperty are used
		/// the same way in the field and the property. Any code that binds to these members by
		/// property name must use these exact strings.
		/// </summary>
		public string hightschool
		{
			get
			{
				return this._hightschool;
			}
			set
			{
				this._hightschool = value;
			}
		}
		
		public string college
		{
			get
			{
				return this._college;
			}
			set
			{
				this._college = value;
			}
		}
		
		public string graduationdate
		{
			get
			{
				return this._graduationdate;
			}
			set
			{
				this._graduationdate = value;
			}
		}
		
		public string degree
		{
			get
			{
				return this._degree;
			}
			set
			{
				this._degree = value;
			}
		}
		
		public string awards
		{
			get
			{
				return this._awards;
			}
			set
			{
				this._awards = value;
			}
		}
		
		public string institute
		{
			get
			{
				return this._institute;
			}
			set
			{
				this._institute = value;
			}
		}
		
		public string sorority
		{
			get
			{
				return this._sorority;
			}
			set
			{
				this._sorority = value;
			}
		}
		
		public string goodsport
		{
			get
			{
				return this._goodsport;
			}
			set
			{
				this._goodsport = value;
			}
		}
		
		public string association
		{
			get
			{
				return this._association;
			}
			set
			{
				this._association = value;
			}
		}
		
		public string minddegree
		{
			get
			{
				return this._minddegree;
			}
			set
			{
				this._minddegree = value;
			}
		}
		
		public string edubackground
		{
			get
			{
				return this._edubackground;
			}
			set
			{
				this._edubackground = value;
			}
		}
		
		public string army
		{
			get
			{
				return this._army;
			}
			set
			{
				this._army = value;
			}
		}
		
		public string permanentgrade
		{
			get
			{
				return this._permanentgrade;
			}
			set
			{
				this._permanentgrade = value;
			}
		}
		
		public string armyattitude
		{
			get
			{
				return this._armyattitude;
			}
			set
			{
				this._armyattitude = value;
			}
		}
		
		public string maritalstatus
		{
			get
			{
				return this._maritalstatus;
			}
			set
			{
				this._maritalstatus = value;
			}
		}
		
		public string spousename
		{
			get
			{
				return this._spousename;
			}
			set
			{
				this._spousename = value;
			}
		}
		
		public string spouseedu
		{
			get
			{
				return this._spouseedu;
			}
			set
			{
				this._spouseedu = value;
			}
		}
		
		public string spouseinter
		{
			get
			{
				return this._spouseinter;
			}
			set
			{
				this._spouseinter = value;
			}
		}
		
		/// <summary>
		/// Held as text, so a value that is not a valid date is stored without error. It fails only
		/// when some caller tries to parse it as a date.
		/// </summary>
		public string anniversay
		{
			get
			{
				return this._anniversay;
			}
			set
			{
				this._anniversay = value;
			}
		}
		
		public string childrens
		{
			get
			{
				return this._childrens;
			}
			set
			{
				this._childrens = value;
			}
		}
		
		public string custody
		{
			get
			{
				return this._custody;
			}
			set
			{
				this._custody = value;
			}
		}
		
		public string childrensedu
		{
			get
			{
				return this._childrensedu;
			}
			set
			{
				this._childrensedu = value;
			}
		}
		
		public string childrenhobby
		{
			get
			{
				return this._childrenhobby;
			}
			set
			{
				this._childrenhobby = value;
			}
		}
		
		public string lastwork
		{
			get
			{
				return this._lastwork;
			}
			set
			{
				this._lastwork = value;
			}
		}
		
		public string lastcompany
		{
			get
			{
				return this._lastcompany;
			}
			set
			{
				this._lastcompany = value;
			}
		}
		
		public string lastcomaddress
		{
			get
			{
				return this._lastcomaddress;
			}
			set
			{
				this._lastcomaddress = value;
			}
		}
		
		/// <summary>
		/// A string paired with employbusiness. The class keeps no link between the two, so either
		/// can be set, cleared or left null on its own.
		/// </summary>
		public string employdate
		{
			get
			{
				return this._employdate;
			}
			set
			{
				this._employdate = value;
			}
		}
		
		public string employbusiness
		{
			get
			{
				return this._employbusiness;
			}
			set
			{
				this._employbusiness = value;
			}
		}
		
		public string nowlastbusiness
		{
			get
			{
				return this._nowlastbusiness;
			}
			set
			{
				this._nowlastbusiness = value;
			}
		}
		
		/// <summary>
		/// Like employdate, this is free text. No rule here keeps it later or earlier than
		/// employdate, because the two strings are never compared.
		/// </summary>
		public string nowemploydate
		{
			get
			{
				return this._nowemploydate;
			}
			set
			{
				this._nowemploydate = value;
			}
		}
		
		public string statusinoffice
		{
			get
			{
				return this._statusinoffice;
			}
			set
			{
				this._statusinoffice = value;
			}
		}
		
		public string tradeblock
		{
			get
			{
				return this._tradeblock;
			}
			set
			{
				this._tradeblock = value;
			}
		}
		
		public string tradebusiness
		{
			get
			{
				return this._tradebusiness;
			}
			set
			{
				this._tradebusiness = value;
			}
		}
		
		/// <summary>
		/// Text rather than bool, so a yes or no answer can be stored in any wording, or left null.
		/// No value is ruled out, and callers that branch on it must define their own accepted
		/// values.
		/// </summary>
		public string haveadviser
		{
			get
			{
				return this._haveadviser;
			}
			set
			{
				this._haveadviser = value;
			}
		}
		
		public string otherbiz
		{
			get
			{
				return this._otherbiz;
			}
			set
			{
				this._otherbiz = value;
			}
		}
		
		public string relations
		{
			get
			{
				return this._relations;
			}
			set
			{
				this._relations = value;
			}
		}
		
		public string reasons
		{
			get
			{
				return this._reasons;
			}
			set
			{
				this._reasons = value;
			}
		}
		
		public string custunderstand
		{
			get
			{
				return this._custunderstand;
			}
			set
			{
				this._custunderstand = value;
			}
		}
		
		public string connections
		{
			get
			{
				return this._connections;
			}
			set
			{
				this._connections = value;
			}
		}
		
		public string ralationproperty
		{
			get
			{
				return this._ralationproperty;
			}
			set
			{
				this._ralationproperty = value;
			}
		}
		
		public string custattitude
		{
			get
			{
				return this._custattitude;
			}
			set
			{
				this._custattitude = value;
			}
		}
		
		public string custlongtarget
		{
			get
			{
				return this._custlongtarget;
			}
			set
			{
				this._custlongtarget = value;
			}
		}
		
		public string custshorttarget
		{
			get
			{
				return this._custshorttarget;
			}
			set
			{
				this._custshorttarget = value;
			}
		}
		
		public string prospectjudge
		{
			get
			{
				return this._prospectjudge;
			}
			set
			{
				this._prospectjudge = value;
			}
		}
		
		public string thinkfuture
		{
			get
			{
				return this._thinkfuture;
			}
			set
			{
				this._thinkfuture = value;
			}
		}
		
		public string thinkwhy
		{
			get
			{
				return this._thinkwhy;
			}
			set
			{
				this._thinkwhy = value;
			}
		}
		
		public string privateclub
		{
			get
			{
				return this._privateclub;
			}
			set
			{
				this._privateclub = value;
			}
		}
		
		public string joinpartyactive
		{
			get
			{
				return this._joinpartyactive;
			}
			set
			{
				this._joinpartyactive = value;
			}
		}
		
		public string party
		{
			get
			{
				return this._party;
			}
			set
			{
				this._party = value;
			}
		}
		
		public string partyforcust
		{
			get
			{
				return this._partyforcust;
			}
			set
			{
				this._partyforcust = value;
			}
		}
		
		public string likeactivity
		{
			get
			{
				return this._likeactivity;
			}
			set
			{
				this._likeactivity = value;
			}
		}
		
		public string howjoin
		{
			get
			{
				return this._howjoin;
			}
			set
			{
				this._howjoin = value;
			}
		}
		
		public string religion
		{
			get
			{
				return this._religion;
			}
			set
			{
				this._religion = value;
			}
		}
		
		public string likereligion
		{
			get
			{
				return this._likereligion;
			}
			set
			{
				this._likereligion = value;
			}
		}
		
		public string custsecret
		{
			get
			{
				return this._custsecret;
			}
			set
			{
				this._custsecret = value;
			}
		}
		
		public string subjectadvise
		{
			get
			{
				return this._subjectadvise;
			}
			set
			{
				this._subjectadvise = value;
			}
		}
		
		public string casehistory
		{
			get
			{
				return this._casehistory;
			}
			set
			{
				this._casehistory = value;
			}
		}
		
		public string drinkhabit
		{
			get
			{
				return this._drinkhabit;
			}
			set
			{
				this._drinkhabit = value;
			}
		}
		
		public string drinkcategory
		{
			get
			{
				return this._drinkcategory;
			}
			set
			{
				this._drinkcategory = value;
			}
		}
		
		public string opposedrink
		{
			get
			{
				return this._opposedrink;
			}
			set
			{
				this._opposedrink = value;
			}
		}
		
		/// <summary>
		/// smoking, opposesmoke and opposedrink are strings rather than bool, so they accept any
		/// text. Their meaning depends entirely on what the filling code writes.
		/// </summary>
		public string smoking
		{
			get
			{
				return this._smoking;
			}
			set
			{
				this._smoking = value;
			}
		}
		
		public string opposesmoke
		{
			get
			{
				return this._opposesmoke;
			}
			set
			{
				this._opposesmoke = value;
			}
		}
		
		public string lunchplace
		{
			get
			{
				return this._lunchplace;
			}
			set
			{
				this._lunchplace = value;
			}
		}
		
		public string supperplace
		{
			get
			{
				return this._supperplace;
			}
			set
			{
				this._supperplace = value;
			}
		}
		
		public string cuisine
		{
			get
			{
				return this._cuisine;
			}
			set
			{
				this._cuisine = value;
			}
		}
		
		public string opposespringfor
		{
			get
			{
				return this._opposespringfor;
			}
			set
			{
				this._opposespringfor = value;
			}
		}
		
		public string entertainment
		{
			get
			{
				return this._entertainment;
			}
			set
			{
				this._entertainment = value;
			}
		}
		
		public string readbooks
		{
			get
			{
				return this._readbooks;
			}
			set
			{
				this._readbooks = value;
			}
		}
		
		public string vacationway
		{
			get
			{
				return this._vacationway;
			}
			set
			{
				this._vacationway = value;
			}
		}
		
		public string viewsport
		{
			get
			{
				return this._viewsport;
			}
			set
			{
				this._viewsport = value;
			}
		}
		
		public string carlabel
		{
			get
			{
				return this._carlabel;
			}
			set
			{
				this._carlabel = value;
			}
		}
		
		public string talksubject
		{
			get
			{
				return this._talksubject;
			}
			set
			{
				this._talksubject = value;
			}
		}
		
		public string attentioner
		{
			get
			{
				return this._attentioner;
			}
			set
			{
				this._attentioner = value;
			}
		}
		
		public string howattention
		{
			get
			{
				return this._howattention;
			}
			set
			{
				this._howattention = value;
			}
		}
		
		public string describecust
		{
			get
			{
				return this._describecust;
			}
			set
			{
				this._describecust = value;
			}
		}
		
		public string custachievenment
		{
			get
			{
				return this._custachievenment;
			}
			set
			{
				this._custachievenment = value;
			}
		}
		
		public string privatorlongtarget
		{
			get
			{
				return this._privatorlongtarget;
			}
			set
			{
				this._privatorlongtarget = value;
			}
		}
		
		public string privatorshorttarget
		{
			get
			{
				return this._privatorshorttarget;
			}
			set
			{
				this._privatorshorttarget = value;
			}
		}
		
		public string morality
		{
			get
			{
				return this._morality;
			}
			set
			{
				this._morality = value;
			}
		}
		
		public string custfeelcharge
		{
			get
			{
				return this._custfeelcharge;
			}
			set
			{
				this._custfeelcharge = value;
			}
		}
		
		public string chargecontents
		{
			get
			{
				return this._chargecontents;
			}
			set
			{
				this._chargecontents = value;
			}
		}
		
		public string changehabit
		{
			get
			{
				return this._changehabit;
			}
			set
			{
				this._changehabit = value;
			}
		}
		
		public string somebodyadvise
		{
			get
			{
				return this._somebodyadvise;
			}
			set
			{
				this._somebodyadvise = value;
			}
		}
		
		public string egocentricity
		{
			get
			{
				return this._egocentricity;
			}
			set
			{
				this._egocentricity = value;
			}
		}
		
		public string moralityfeel
		{
			get
			{
				return this._moralityfeel;
			}
			set
			{
				this._moralityfeel = value;
			}
		}
		
		public string keyquestion
		{
			get
			{
				return this._keyquestion;
			}
			set
			{
				this._keyquestion = value;
			}
		}
		
		public string custimportent
		{
			get
			{
				return this._custimportent;
			}
			set
			{
				this._custimportent = value;
			}
		}
		
		public string conflict
		{
			get
			{
				return this._conflict;
			}
			set
			{
				this._conflict = value;
			}
		}
		
		public string hoarkae
		{
			get
			{
				return this._hoarkae;
			}
			set
			{
				this._hoarkae = value;
			}
		}
		
		public string competition
		{
			get
			{
				return this._competition;
			}
			set
			{
				this._competition = value;
			}
		}
		
		/// <summary>
		/// The last free-text field. Like the rest, it has no length cap in this class, so a very
		/// long string is held in memory exactly as given.
		/// </summary>
		public string otherremark
		{
			get
			{
				return this._otherremark;
			}
			set
			{
				this._otherremark = value;
			}
		}
		
		/// <summary>
		/// The setter accepts any DateTime, including DateTime.MinValue and values of any
		/// DateTimeKind. No conversion to local or UTC time happens here, so the Kind the caller
		/// supplies is kept as is.
		/// </summary>
		public DateTime setdate
		{
			get
			{
				return this._setdate;
			}
			set
			{
				this._setdate = value;
			}
		}
		
		/// <summary>
		/// Independent of setdate. No check keeps this value at or after setdate, so a caller can
		/// store an update stamp earlier than the set stamp.
		/// </summary>
		public DateTime updatetime
		{
			get
			{
				return this._updatetime;
			}
			set
			{
				this._updatetime = value;
			}
		}
		
		public string myname
		{
			get
			{
				return this._myname;
			}
			set
			{
				this._myname = value;
			}
		}
		
		/// <summary>
		/// Declared after every other property although its field sits near the top; the order
		/// changes nothing about behaviour. It reads null until assigned, and assigning null
		/// returns it to that state. Callers that use .Value must test HasValue first, because
		/// Value on a null DateTime? throws InvalidOperationException.
		/// </summary>
		public DateTime? birthday
		{
			get
			{
				return this._birthday;
			}
			set
			{
				this._birthday = value;
			}
		}
	}
}
