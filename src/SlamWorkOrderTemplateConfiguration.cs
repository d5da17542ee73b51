/*
 * Loads and saves the twelve configuration entries of a work order template, whose key names
 * arrive by position in a StringCollection. The constructor opens a DBSession and reads the key
 * names. It then either fetches every entry in one batch query or first checks only the active
 * flag. Any missing entries are created in the database, and the stored values are copied into
 * backing fields that the properties expose. A property setter raises the base class's
 * ConfigurationUpdateFlags entry for its key name only when the new value differs. SaveChangesCore
 * later re-reads just the flagged entries by key name, writes the current values into them and
 * ends with one SaveChanges call, with every database step run inside a using block over
 * _dbSession.Connect().
 */
using System;
using System.Collections;
using System.Collections.Specialized;

using BrariVan.Core.Configuration;
using BrariVan.Core.BOM.Configuration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DAO.Configuration;

namespace BrariVan.Business.HelpDesk
{
	/// <summary>
	/// Passes string.Empty to the ConfigurationDataHandler base and uses the base's
	/// ConfigurationUpdateFlags, indexed by key name, as the record of which entries need writing.
	/// </summary>
	public class SlamWorkOrderTemplateConfiguration : ConfigurationDataHandler
	{
		#region declarations
		/// <summary>
		/// Value is captured in the stringCollection
		/// variable which is passed to the constructor
		/// </summary>
		private const int ActiveLicenseKey = 0;

		/// <summary>
		/// Value is captured in the stringCollection
		/// variable which is passed to the constructor
		/// </summary>
		private const int TaskSummaryKey = 1;

		/// <summary>
		/// Value is captured in the stringCollection
		/// variable which is passed to the constructor
		/// </summary>
		private const int TaskTypeKey = 2;

		/// <summary>
		/// Value is captured in the stringCollection
		/// variable which is passed to the constructor
		/// </summary>
		private const int SubTaskTypeKey = 3;

		/// <summary>
		/// Value is captured in the stringCollection
		/// variable which is passed to the constructor
		/// </summary>
		private const int CategoryKey = 4;

		/// <summary>
		/// Value is captured in the stringCollection
		/// variable which is passed to the constructor
		/// </summary>
		private const int PriorityKey = 5;

		/// <summary>
		/// Value is captured in the stringCollection
		/// variable which is passed to the constructor
		/// </summary>
		private const int LookupInfo1Key = 6;

		/// <summary>
		/// Value is captured in the stringCollection
		/// variable which is passed to the constructor
		/// </summary>
		private const int LookupInfo2Key = 7;

		/// <summary>
		/// Value is captured in the stringCollection
		/// variable which is passed to the constructor
		/// </summary>
		private const int TechnicianKey = 8;

		/// <summary>
		/// Value is captured in the stringCollection
		/// variable which is passed to the constructor
		/// </summary>
		private const int TaskDescriptionKey = 9;

		/// <summary>
		/// Value is captured in the stringCollection
		/// variable which is passed to the constructor
		/// </summary>
		private const int NotifyDaysLicPendKey = 10;

		/// <summary>
		/// Value is captured in the stringCollection
		/// variable which is passed to the constructor
		/// </summary>
		private const int UsageLevelKey = 11;

		/// <summary>
		/// Key names copied from the constructor's StringCollection at the index constants above;
		/// each serves both as the database key name and as the index into
		/// ConfigurationUpdateFlags. They stay null until read, and when conditional retrieval
		/// finds the flag off only _activeLicenseKey is ever set.
		/// </summary>
		private string _activeLicenseKey;
		private string _taskSummaryKey;
		private string _taskTypeKey;
		private string _subTaskTypeKey;
		private string _categoryKey;
		private string _priorityKey;
		private string _lookupInfo1Key;
		private string _lookupInfo2Key;
		private string _technicianKey;
		private string _taskDescriptionKey;
		private string _notifyDaysLicPendKey;
		private string _usageLevelKey;

		/// <summary>
		/// Created from the credentials in the constructor, reassigned by every Connect call in
		/// this class, and closed and cleared by Dispose.
		/// </summary>
		private DBSession _dbSession;
		/// <summary>
		/// Hold the entries found by the batch load; SaveChangesCore replaces each one it writes
		/// with a freshly retrieved entry.
		/// </summary>
		private ConfigurationEntry _activeLicenseEntry;
		private ConfigurationEntry _taskSummaryEntry;
		private ConfigurationEntry _taskTypeEntry;
		private ConfigurationEntry _subTaskTypeEntry;
		private ConfigurationEntry _categoryEntry;
		private ConfigurationEntry _priorityEntry;
		private ConfigurationEntry _lookupInfo1Entry;
		private ConfigurationEntry _lookupInfo2Entry;
		private ConfigurationEntry _technicianEntry;
		private ConfigurationEntry _taskDescriptionEntry;
		private ConfigurationEntry _notifyDaysLicPendEntry;
        private ConfigurationEntry _usageLevelEntry;
		/// <summary>
		/// Holds the last entry built by CreateConfigurationEntryObject and is never copied into
		/// the named entry fields, so after a creation the matching named field stays null and its
		/// property keeps its default; for example, a missing summary entry is created with an
		/// empty value but WorkOrderSummary remains null.
		/// </summary>
		private ConfigurationEntry _configurationEntry;

		/// <summary>
		/// The loading code writes these backing fields directly, so loading never raises any
		/// update flag; only the property setters do.
		/// </summary>
		private bool		_isWorkOrderGenerationEnabled;
		private string		_workOrderSummary;
		private string		_taskType;
		private string		_subTaskType;
		private string		_category;
		private PriorityInfo	_prioritySelected;
		private UserLookup1Info	_lookupInfo1Selected;
		private UserLookup2Info	_lookupInfo2Selected;
		private TechnicianInfo	_technicianSelected;
		private string		_description;
		private int		_notifyDays;
		private int		_notifyUsageLevel;
		#endregion

		#region properties
		/// <summary>
		/// Persisted as integer text, "1" for true and "0" for false, under the key at index 0.
		/// </summary>
		public bool IsWorkOrderGenerationEnabled
		{
			get { return _isWorkOrderGenerationEnabled; }
			set
			{
				if( _isWorkOrderGenerationEnabled != value )
				{
					_isWorkOrderGenerationEnabled = value;
					this.ConfigurationUpdateFlags[_activeLicenseKey] = true;
				}
			}
		}

		/// <summary>
		/// String != compares contents in C#, so assigning an equal string, or null over null,
		/// leaves the flag unset.
		/// </summary>
		public string WorkOrderSummary
		{
			get { return _workOrderSummary; }
			set
			{
				if( _workOrderSummary != value )
				{
					_workOrderSummary = value;
					this.ConfigurationUpdateFlags[_taskSummaryKey] = true;
				}
			}
		}

		public string TaskType
		{
			get { return _taskType; }
			set
			{
				if( _taskType != value )
				{
					_taskType = value;
					this.ConfigurationUpdateFlags[_taskTypeKey] = true;
				}
			}
		}

		public string SubTaskType
		{
			get { return _subTaskType; }
			set
			{
				if( _subTaskType != value )
				{
					_subTaskType = value;
					this.ConfigurationUpdateFlags[_subTaskTypeKey] = true;
				}
			}
		}

		public string Category
		{
			get { return _category; }
			set
			{
				if( _category != value )
				{
					_category = value;
					this.ConfigurationUpdateFlags[_categoryKey] = true;
				}
			}
		}

		/// <summary>
		/// The getter creates an empty PriorityInfo on first use, so callers never receive null.
		/// Only its Name is loaded and saved, and editing Name on the returned object does not
		/// raise the flag; only a setter call with a value that compares unequal does.
		/// </summary>
		public PriorityInfo PrioritySelected
		{
			get
			{
                if( _prioritySelected == null )
                    _prioritySelected = new PriorityInfo();

				return _prioritySelected;
			}
			set
			{
				if( _prioritySelected != value )
				{
					_prioritySelected = value;
					this.ConfigurationUpdateFlags[_priorityKey] = true;
				}
			}
		}

		/// <summary>
		/// Lazily created like PrioritySelected; the Value member is what is loaded from and saved
		/// to the entry at index 6.
		/// </summary>
		public UserLookup1Info LookupInfo1Selected
		{
			get
			{
                if( _lookupInfo1Selected == null )
                    _lookupInfo1Selected = new UserLookup1Info();

				return _lookupInfo1Selected;
			}
			set
			{
				if( _lookupInfo1Selected != value )
				{
					_lookupInfo1Selected = value;
					this.ConfigurationUpdateFlags[_lookupInfo1Key] = true;
				}
			}
		}

		/// <summary>
		/// Same pattern as LookupInfo1Selected, bound to the entry at index 7 through its Value
		/// member.
		/// </summary>
		public UserLookup2Info LookupInfo2Selected
		{
			get
			{
                if( _lookupInfo2Selected == null )
                    _lookupInfo2Selected = new UserLookup2Info();

				return _lookupInfo2Selected;
			}
			set
			{
				if( _lookupInfo2Selected != value )
				{
					_lookupInfo2Selected = value;
					this.ConfigurationUpdateFlags[_lookupInfo2Key] = true;
				}
			}
		}

		/// <summary>
		/// Lazily created; only Name is persisted, under the key at index 8.
		/// </summary>
		public TechnicianInfo TechnicianSelected
		{
			get
			{
                if( _technicianSelected == null )
                    _technicianSelected = new TechnicianInfo();

				return _technicianSelected;
			}
			set
			{
				if( _technicianSelected != value )
				{
					_technicianSelected = value;
					this.ConfigurationUpdateFlags[_technicianKey] = true;
				}
			}
		}

		/// <summary>
		/// Unlike the other text settings, this one is loaded from and saved to the entry's
		/// ValueExtension instead of its Value.
		/// </summary>
		public string Description
		{
			get { return _description; }
			set
			{
				if( _description != value )
				{
					_description = value;
					this.ConfigurationUpdateFlags[_taskDescriptionKey] = true;
				}
			}
		}

		/// <summary>
		/// Saved as integer text under the optional key at index 10; a negative value such as -3 is
		/// written as "0", while the field keeps -3 until the next load.
		/// </summary>
		public int NotifyDaysPend
		{
			get { return _notifyDays; }
			set
			{
				if( _notifyDays != value )
				{
					_notifyDays = value;
					this.ConfigurationUpdateFlags[_notifyDaysLicPendKey] = true;
				}
			}
		}

		/// <summary>
		/// Saved under the optional key at index 11 with the same clamping, so -1 is written as
		/// "0".
		/// </summary>
		public int NotifyUsageLevel
		{
			get { return _notifyUsageLevel; }
			set
			{
				if( _notifyUsageLevel != value )
				{
					_notifyUsageLevel = value;
					this.ConfigurationUpdateFlags[_usageLevelKey] = true;
				}
			}
		}
		#endregion

		#region constructors
		/// <summary>
		/// Uses unconditional retrieval, so all twelve key names are read and the collection needs
		/// at least twelve items.
		/// </summary>
		public SlamWorkOrderTemplateConfiguration( SecurityCredentials credentials, StringCollection slamWorkOrderTemplate )
			: this( credentials, slamWorkOrderTemplate, false )
		{
		}

		/// <summary>
		/// Index 0 of slamWorkOrderTemplate is always read; the remaining eleven indexes are read
		/// only when the full load runs.
		/// </summary>
		public SlamWorkOrderTemplateConfiguration( SecurityCredentials credentials, StringCollection slamWorkOrderTemplate,  bool conditionallyRetrieveAllKeysInfo )
			: base( string.Empty )
		{
			// The session must exist before any read because every later database step calls
			// Connect on this field.
			_dbSession = DBSession.OpenNew( credentials );
			_activeLicenseKey = slamWorkOrderTemplate[ActiveLicenseKey];

			// With conditional retrieval, only the active flag is read first (and created as "0" when
			// missing, so a later save finds it), and the other eleven
			// keys are loaded only if it holds a nonzero integer. Otherwise those key fields stay
			// null, the properties keep their defaults, and their update flags are indexed by a
			// null key.
			if( conditionallyRetrieveAllKeysInfo )
			{
				using( _dbSession = _dbSession.Connect() )
				{
					_activeLicenseEntry = RetreiveConfigurationEntryObject( _activeLicenseKey );
					// The stored text goes through Convert.ToInt32 and then Convert.ToBoolean: "0"
					// gives false, while "1" or "7" give true. Text that is not an integer makes
					// Convert.ToInt32 throw a FormatException from the constructor.
					if( _activeLicenseEntry != null )
						_isWorkOrderGenerationEnabled = Convert.ToBoolean( Convert.ToInt32( _activeLicenseEntry.Value ) );
					else
						CreateConfigurationEntryObject( _activeLicenseKey, false );
				}

				if( _isWorkOrderGenerationEnabled )
					RetrieveSlamAssetLicenceInfo( slamWorkOrderTemplate );
			}
			else
			{
				// Without conditional retrieval the flag is not checked first, and the full load
				// reads it along with the rest.
				RetrieveSlamAssetLicenceInfo( slamWorkOrderTemplate );
			}
		}

		/// <summary>
		/// Reads key names 1 to 11, fetches all twelve entries in one query, creates any that are
		/// missing, and then copies the found values into the backing fields. The active flag entry
		/// is fetched again here even when the conditional path has already read it.
		/// </summary>
		private void RetrieveSlamAssetLicenceInfo( StringCollection slamWorkOrderTemplate )
		{
			_taskSummaryKey = slamWorkOrderTemplate[TaskSummaryKey];
			_taskTypeKey = slamWorkOrderTemplate[TaskTypeKey];
			_subTaskTypeKey = slamWorkOrderTemplate[SubTaskTypeKey];
			_categoryKey = slamWorkOrderTemplate[CategoryKey];
			_priorityKey = slamWorkOrderTemplate[PriorityKey];
			_lookupInfo1Key = slamWorkOrderTemplate[LookupInfo1Key];
			_lookupInfo2Key = slamWorkOrderTemplate[LookupInfo2Key];
			_technicianKey = slamWorkOrderTemplate[TechnicianKey];
			_taskDescriptionKey = slamWorkOrderTemplate[TaskDescriptionKey];
			_notifyDaysLicPendKey = slamWorkOrderTemplate[NotifyDaysLicPendKey];
			_usageLevelKey = slamWorkOrderTemplate[UsageLevelKey];
			
			// One connection covers the batch query and the whole sequence of presence checks that
			// follows it.
			using( _dbSession = _dbSession.Connect() )
			{
				// The two optional key names at indexes 10 and 11 are added to the query list even
				// when they are null or empty.
				IList keyNames = new ArrayList();
				keyNames.Add( _activeLicenseKey );
				keyNames.Add( _taskSummaryKey );
				keyNames.Add( _taskTypeKey );
				keyNames.Add( _subTaskTypeKey );
				keyNames.Add( _categoryKey );
				keyNames.Add( _priorityKey );
				keyNames.Add( _lookupInfo1Key );
				keyNames.Add( _lookupInfo2Key );
				keyNames.Add( _technicianKey );
				keyNames.Add( _taskDescriptionKey );
				keyNames.Add( _notifyDaysLicPendKey );
				keyNames.Add( _usageLevelKey );
				ConfigurationEntryCollection configurationEntries =
					ConfigurationEntryDAO.Instance().FindConfigurationEntriesByKeyName( _dbSession, keyNames );

				// Each key either maps to its stored entry or gets a new one created. The flag and
				// the two numeric keys are created as integer entries with "0"; the summary,
				// types, category, priority, lookups, technician and description are created as
				// empty text entries.
				if( configurationEntries.ContainsEntryWithKeyName( _activeLicenseKey ) )
					_activeLicenseEntry = configurationEntries[_activeLicenseKey];
				else
					CreateConfigurationEntryObject( _activeLicenseKey, false );

				if( configurationEntries.ContainsEntryWithKeyName( _taskSummaryKey ) )
					_taskSummaryEntry = configurationEntries[_taskSummaryKey];
				else
					CreateConfigurationEntryObject( _taskSummaryKey, true );

				if( configurationEntries.ContainsEntryWithKeyName( _taskTypeKey ) )
					_taskTypeEntry = configurationEntries[_taskTypeKey];
				else
					CreateConfigurationEntryObject( _taskTypeKey, true );

				if( configurationEntries.ContainsEntryWithKeyName( _subTaskTypeKey ) )
					_subTaskTypeEntry = configurationEntries[_subTaskTypeKey];
				else
					CreateConfigurationEntryObject( _subTaskTypeKey, true );

				if( configurationEntries.ContainsEntryWithKeyName( _categoryKey ) )
					_categoryEntry = configurationEntries[_categoryKey];
				else
					CreateConfigurationEntryObject( _categoryKey, true );

				if( configurationEntries.ContainsEntryWithKeyName( _priorityKey ) )
					_priorityEntry = configurationEntries[_priorityKey];
				else
					CreateConfigurationEntryObject( _priorityKey, true );

				if( configurationEntries.ContainsEntryWithKeyName( _lookupInfo1Key ) )
					_lookupInfo1Entry = configurationEntries[_lookupInfo1Key];
				else
					CreateConfigurationEntryObject( _lookupInfo1Key, true );

				if( configurationEntries.ContainsEntryWithKeyName( _lookupInfo2Key ) )
					_lookupInfo2Entry = configurationEntries[_lookupInfo2Key];
				else
					CreateConfigurationEntryObject( _lookupInfo2Key, true );

				if( configurationEntries.ContainsEntryWithKeyName( _technicianKey ) )
					_technicianEntry = configurationEntries[_technicianKey];
				else
					CreateConfigurationEntryObject( _technicianKey, true );

				if( configurationEntries.ContainsEntryWithKeyName( _taskDescriptionKey ) )
					_taskDescriptionEntry = configurationEntries[_taskDescriptionKey];
				else
					CreateConfigurationEntryObject( _taskDescriptionKey, true );

				// The notification days and usage level keys are optional: an empty or null name
				// skips both the lookup and the creation, leaving the numeric field at 0.
				if( !String.IsNullOrEmpty( _notifyDaysLicPendKey ) )
				{
					if( configurationEntries.ContainsEntryWithKeyName( _notifyDaysLicPendKey ) )
						_notifyDaysLicPendEntry = configurationEntries[_notifyDaysLicPendKey];
					else
						CreateConfigurationEntryObject( _notifyDaysLicPendKey, false );
				}
				if( !String.IsNullOrEmpty( _usageLevelKey ) )
				{
					if( configurationEntries.ContainsEntryWithKeyName( _usageLevelKey ) )
						_usageLevelEntry = configurationEntries[_usageLevelKey];
					else
						CreateConfigurationEntryObject( _usageLevelKey, false );
				}

			}

			// The selection objects must exist before the assignments below set their Name or
			// Value from the stored entries.
			if( _prioritySelected == null )
				_prioritySelected = new PriorityInfo();

			if( _lookupInfo1Selected == null )
				_lookupInfo1Selected = new UserLookup1Info();

			if( _lookupInfo2Selected == null )
				_lookupInfo2Selected = new UserLookup2Info();

			if( _technicianSelected == null )
				_technicianSelected = new TechnicianInfo();

			// Only entries found by the batch query are copied; for example, a stored notify days
			// value of "30" becomes _notifyDays = 30.
			if( _activeLicenseEntry != null )
				_isWorkOrderGenerationEnabled = Convert.ToBoolean( Convert.ToInt32( _activeLicenseEntry.Value ) );
			if( _taskSummaryEntry != null )
				_workOrderSummary = _taskSummaryEntry.Value;
			if( _taskTypeEntry != null )
				_taskType = _taskTypeEntry.Value;
			if( _subTaskTypeEntry != null )
				_subTaskType = _subTaskTypeEntry.Value;
			if( _categoryEntry != null )
				_category = _categoryEntry.Value;
			if( _priorityEntry != null )
				_prioritySelected.Name = _priorityEntry.Value;
			if( _lookupInfo1Entry != null )
				_lookupInfo1Selected.Value = _lookupInfo1Entry.Value;
			if( _lookupInfo2Entry != null )
				_lookupInfo2Selected.Value = _lookupInfo2Entry.Value;
			if( _technicianEntry != null )
				_technicianSelected.Name = _technicianEntry.Value;
			if( _taskDescriptionEntry != null )
				_description = _taskDescriptionEntry.ValueExtension;
			if( _notifyDaysLicPendEntry != null )
				_notifyDays = Convert.ToInt32( _notifyDaysLicPendEntry.Value );
			if( _usageLevelEntry != null )
				_notifyUsageLevel = Convert.ToInt32( _usageLevelEntry.Value );
		}

		/// <summary>
		/// Builds an entry with the given key, a default value and a data type ("" with the text
		/// type, or "0" with the integer type), tags it with the SLaM configuration type, and
		/// persists and commits it at once. This guarantees the row exists when SaveChangesCore
		/// later fetches it by key and writes to the result without a null check.
		/// </summary>
		private void CreateConfigurationEntryObject( string configurationEntryKey, bool isTextEntry )
		{
			using( _dbSession = _dbSession.Connect() )
			{
                _configurationEntry = new ConfigurationEntry();
                _configurationEntry.Key = configurationEntryKey;
				if( isTextEntry )
				{
					_configurationEntry.Value = String.Empty;
					_configurationEntry.ConfigurationDataType = ConfigurationDataTypeDAO.Instance().GetTextDataType( _dbSession );
				}
				else
				{
					_configurationEntry.Value = "0";
					_configurationEntry.ConfigurationDataType = ConfigurationDataTypeDAO.Instance().GetIntDataType( _dbSession );
				}
				_configurationEntry.ConfigurationType = ConfigurationTypeDAO.Instance().GetSLaMType( _dbSession );
				ConfigurationEntryDAO.Instance().Persist( _dbSession, _configurationEntry);
				_dbSession.SaveChanges();
			}
		}
		#endregion

		#region methods
		/// <summary>
		/// Walks the twelve flags in a fixed order. For each raised flag it fetches the entry by
		/// key name, overwrites its value from the backing field, and turns null strings or null
		/// selection objects into String.Empty. All writes are then committed by the single
		/// SaveChanges at the end.
		/// </summary>
		protected override void SaveChangesCore( ConfigurationSection latestComponentRootSection )
		{
			if( this.ConfigurationUpdateFlags[_activeLicenseKey] )
			{
				using( _dbSession = _dbSession.Connect() )
				{
					_activeLicenseEntry = RetreiveConfigurationEntryObject( _activeLicenseKey );
					// Converts the flag back to integer text, so true is stored as "1" and false
					// as "0", matching how the constructor parses it.
					_activeLicenseEntry.Value = Convert.ToInt32( _isWorkOrderGenerationEnabled ).ToString();
				}
			}

			if( this.ConfigurationUpdateFlags[_taskSummaryKey] )
			{
				using( _dbSession = _dbSession.Connect() )
				{
					_taskSummaryEntry = RetreiveConfigurationEntryObject( _taskSummaryKey );
					_taskSummaryEntry.Value = String.IsNullOrEmpty( _workOrderSummary ) ? String.Empty : _workOrderSummary;
				}
			}

			if( this.ConfigurationUpdateFlags[_taskTypeKey] )
			{
				using( _dbSession = _dbSession.Connect() )
				{
					_taskTypeEntry = RetreiveConfigurationEntryObject( _taskTypeKey );
					_taskTypeEntry.Value = String.IsNullOrEmpty( _taskType ) ? String.Empty : _taskType;
				}
			}

			if( this.ConfigurationUpdateFlags[_subTaskTypeKey] )
			{
				using( _dbSession = _dbSession.Connect() )
				{
					_subTaskTypeEntry = RetreiveConfigurationEntryObject( _subTaskTypeKey );
					_subTaskTypeEntry.Value = String.IsNullOrEmpty( _subTaskType ) ? String.Empty : _subTaskType;
				}
			}

			if( this.ConfigurationUpdateFlags[_categoryKey] )
			{
				using( _dbSession = _dbSession.Connect() )
				{
					_categoryEntry = RetreiveConfigurationEntryObject( _categoryKey );
					_categoryEntry.Value = String.IsNullOrEmpty( _category ) ? String.Empty : _category;
				}
			}

			if( this.ConfigurationUpdateFlags[_priorityKey] )
			{
				using( _dbSession = _dbSession.Connect() )
				{
					_priorityEntry = RetreiveConfigurationEntryObject( _priorityKey );
					_priorityEntry.Value = _prioritySelected == null ? String.Empty : _prioritySelected.Name;
				}
			}

			if( this.ConfigurationUpdateFlags[_lookupInfo1Key] )
			{
				using( _dbSession = _dbSession.Connect() )
				{
					_lookupInfo1Entry = RetreiveConfigurationEntryObject( _lookupInfo1Key );
					_lookupInfo1Entry.Value = _lookupInfo1Selected == null ? String.Empty : _lookupInfo1Selected.Value;
				}
			}

			if( this.ConfigurationUpdateFlags[_lookupInfo2Key] )
			{
				using( _dbSession = _dbSession.Connect() )
				{
					_lookupInfo2Entry = RetreiveConfigurationEntryObject( _lookupInfo2Key );
					_lookupInfo2Entry.Value = _lookupInfo2Selected == null ? String.Empty : _lookupInfo2Selected.Value;
				}
			}

			if( this.ConfigurationUpdateFlags[_technicianKey] )
			{
				using( _dbSession = _dbSession.Connect() )
				{
					_technicianEntry = RetreiveConfigurationEntryObject( _technicianKey );
					_technicianEntry.Value = _technicianSelected == null ? String.Empty : _technicianSelected.Name;
				}
			}

			if( this.ConfigurationUpdateFlags[_taskDescriptionKey] )
			{
				using( _dbSession = _dbSession.Connect() )
				{
					_taskDescriptionEntry = RetreiveConfigurationEntryObject( _taskDescriptionKey );
					// The description is written to ValueExtension, mirroring how the load reads
					// it.
					_taskDescriptionEntry.ValueExtension = String.IsNullOrEmpty( _description ) ? String.Empty : _description;
				}
			}

			// The key name is checked before the flag is indexed because this optional key can be
			// null or empty.
			if( !String.IsNullOrEmpty( _notifyDaysLicPendKey ) && this.ConfigurationUpdateFlags[_notifyDaysLicPendKey] )
			{
				using( _dbSession = _dbSession.Connect() )
				{
					_notifyDaysLicPendEntry = RetreiveConfigurationEntryObject( _notifyDaysLicPendKey );
					_notifyDaysLicPendEntry.Value = _notifyDays < 0 ? "0" : _notifyDays.ToString();
				}
			}

			if( !String.IsNullOrEmpty( _usageLevelKey ) && this.ConfigurationUpdateFlags[_usageLevelKey] )
			{
				using( _dbSession = _dbSession.Connect() )
				{
					_usageLevelEntry = RetreiveConfigurationEntryObject( _usageLevelKey );
					_usageLevelEntry.Value = _notifyUsageLevel < 0 ? "0" : _notifyUsageLevel.ToString();
				}
			}

			// A single commit at the end applies every entry changed above together.
			using( _dbSession = _dbSession.Connect() )
			{
				_dbSession.SaveChanges();
			}
		}

		/// <summary>
		/// Looks up one entry by key name through the DAO using the current session;
		/// SaveChangesCore dereferences the result directly.
		/// </summary>
		private ConfigurationEntry RetreiveConfigurationEntryObject( string configurationEntryKey )
		{
			return ConfigurationEntryDAO.Instance().GetConfigurationEntryByKeyName( _dbSession, configurationEntryKey );
		}

		public override ConfigurationDataHandler GetDefaultValues()
		{
			throw new Exception( "The method or operation is not implemented." );
		}

		/// <summary>
		/// Closes the session and clears the key name fields, catching and discarding any exception
		/// thrown along the way. After this call the properties' setters index
		/// ConfigurationUpdateFlags with null key names.
		/// </summary>
		public void Dispose()
		{
			try
			{
				if( _dbSession != null )
				{
					_dbSession.Close();
					_dbSession = null;
				}

				_activeLicenseKey = null;
				_taskSummaryKey = null;
				_taskTypeKey = null;
				_subTaskTypeKey = null;
				_categoryKey = null;
				_priorityKey = null;
				_lookupInfo1Key = null;
				_lookupInfo2Key = null;
				_technicianKey = null;
				_taskDescriptionKey = null;
				_notifyDaysLicPendKey = null;
				_usageLevelKey = null;
			}
			catch( Exception /*ignore*/ )
			{
			}
		}
		#endregion
	}
}
