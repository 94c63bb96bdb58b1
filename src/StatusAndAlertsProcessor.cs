/*
 * Turns one printer alert and the device's status categories into text ready to show: up to four
 * device status lines, up to two alert lines and a short tray message. It also works out a
 * severity, a supply flag, a help code, a picture name and five link flags. All the work happens
 * in a constructor, in this order: pick the alert, fetch the string factory from the device's view
 * processor, reset every output field, then run message generation, severity, supply flag and the
 * help, picture and link lookups. Each message is a string-factory lookup whose key joins a prefix
 * with an alert ID or a detail value, and a switch on the alert ID chooses the handler. The public
 * members only return values computed during construction, so a changed device state needs a new
 * instance.
 */
using System;
using System.Collections;
using System.Text;
using HPDBLIB = Com.HP.App.HPTools.HPDebug;
using HPPRINTERSDEVICE = Com.HP.App.HPToolkit.HPDevice;
using HPPRINTERSXMLOBJECTS = Com.HP.App.HPToolkit.HPXML.LEDMObjects;
using HPTOOLS = Com.HP.App.HPTools;

namespace Com.HP.App.HPAppTools
{
	public class StatusAndAlertsProcessor
	{
		/// <summary>
		/// Takes an alert that is already chosen, so _showAlertAsPrimaryStatusMessage stays false
		/// and a supplies alert always appears below the plain status line. The device must answer
		/// the "ViewProcessor" key with a ViewProcessor, because every message step after it looks
		/// text up through its string factory.
		/// </summary>
		public StatusAndAlertsProcessor(HPPRINTERSDEVICE.ClientDevice device, HPPRINTERSXMLOBJECTS.AlertTableData alertData, HPPRINTERSXMLOBJECTS.UiElementMapper.UiStatusCategory[] statusItems)
		{
			_device = device;
			_statusItems = statusItems;
			_showAlertAsPrimaryStatusMessage = false;
			_alertData = alertData;

			HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor() entered...", 3);

			if (alertData != null)
			{
				HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor() alertData = " + alertData, 3);
			}
			else
			{
				HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor() alertData = null ", 3);
			}

			// Only logs each status category with its position; element 0 is the one later used
			// for status text and matching.
			if (statusItems != null)
			{
				int i = 0;
				foreach (HPPRINTERSXMLOBJECTS.UiElementMapper.UiStatusCategory item in statusItems)
				{
					HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor() statusItem[" + i + "] = " + item, 3);
					i++;
				}
			}
			else
			{
				HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor() statusItem = null ", 3);
			}
		

			// _sf must be set before setStatusAndAlertMembers runs, since every message is a
			// lookup through it. initializeMembers must run first as well, so that fields a branch
			// never touches keep their no-alert defaults.
			ViewProcessor viewProc = (ViewProcessor)(_device["ViewProcessor"]);
			_sf = viewProc.StringFactory;
			
			initializeMembers();
			setStatusAndAlertMembers();
		}

		/// <summary>
		/// Picks the alert from a whole table instead of taking one directly, and may set
		/// _showAlertAsPrimaryStatusMessage while doing so. The remaining setup matches the
		/// single-alert constructor.
		/// </summary>
		public StatusAndAlertsProcessor(HPPRINTERSDEVICE.ClientDevice device, HPPRINTERSXMLOBJECTS.AlertTableData[] alertTable, HPPRINTERSXMLOBJECTS.UiElementMapper.UiStatusCategory[] statusItems, bool showWarningAlertsInDevStatus)
		{
			_device = device;
			_statusItems = statusItems;
			_showAlertAsPrimaryStatusMessage = false;

			// _statusItems is assigned just above because the search compares each alert's ID with
			// _statusItems[0].
			_alertData = findAlertToUseForStatus(alertTable);

			if (alertTable != null)
			{
				HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor() entered.  Alert Table length = " + alertTable.Length, 3);
			}
			if (_alertData != null)
			{
				HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor() alertData = " + _alertData, 3);
			}
			else
			{
				HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor() alertData = null ", 3);
			}
			if (statusItems != null)
			{
				int i = 0;
				foreach (HPPRINTERSXMLOBJECTS.UiElementMapper.UiStatusCategory item in statusItems)
				{
					HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor() statusItem[" + i + "] = " + item, 3);
					i++;
				}
			}
			else
			{
				HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor() statusItem = null ", 3);
			}

			ViewProcessor viewProc = (ViewProcessor)(_device["ViewProcessor"]);
			_sf = viewProc.StringFactory;
			
			initializeMembers();
			setStatusAndAlertMembers();
		}



		/// <summary>
		/// Returns the internal array itself, which holds four entries after construction, with
		/// unused slots set to empty strings; a caller who writes into it changes what later
		/// readers see.
		/// </summary>
		public string[] DeviceStatusMessages
		{
			get 
			{
				return _deviceStatusMessages;
			}
		}

		/// <summary>
		/// An alert counts as present only when one was supplied and its ID is not UNKNOWN. The
		/// message, severity, supply-flag and link steps all gate on this same test.
		/// </summary>
		public bool isAlertPresent()
		{
			if ( (_alertData != null) && !_alertData.productStatusAlertID.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.UNKNOWN) )
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Null when no alert is present; otherwise two entries that default to empty strings.
		/// </summary>
		public string[] AlertMessages
		{
			get
			{
				return _alertMessages;
			}
		}

		/// <summary>
		/// Null when no alert is present. It is empty when the alert ID falls to the switch
		/// default, or when a supplies alert has no details.
		/// </summary>
		public string SystrayMessage
		{
			get
			{
				return _systrayMessage;
			}
		}

		/// <summary>
		/// Stays UNKNOWN unless an alert is present.
		/// </summary>
		public HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertSeverity Severity
		{
			get
			{
				return _severity;
			}
		}

		/// <summary>
		/// True only for a present alert whose data reports itself as supplies related.
		/// </summary>
		public bool SupplyAlert
		{
			get
			{
				return _supplyAlert;
			}	
		}

		/// <summary>
		/// Null unless the picture table held the key built by getDynamicPictureID.
		/// </summary>
		public string DynamicPicture
		{
			get
			{
				return _dynamicPicture;
			}
		}


		/// <summary>
		/// Null unless the help code table held the alert ID or a "Default" entry.
		/// </summary>
		public string HelpLinkCode
		{
			get
			{
				return _helpLinkCode;
			}	
		}

		/// <summary>
		/// Each of the five link flags stays false unless an alert is present and the links file
		/// was read; each one is then true when its table lists the alert ID.
		/// </summary>
		public bool FraudLink 
		{
			get
			{
				return _fraudLink;
			}
		}

		public bool OrderSuppliesLink 
		{
			get
			{
				return _orderSuppliesLink;
			}
		}

		public bool SuppliesStatusLink 
		{
			get
			{
				return _suppliesStatusLink;

			}
		}
		public bool ReturnAndRecyclingLink
		{
			get
			{
				return _returnandRecyclingLink;
			}
		}
		public bool SuppliesOffersLink
		{
			get
			{
				return _suppliesOffersLink;
			}
		}

		/// <summary>
		/// Sets every output field to its no-alert value. The steps below only overwrite fields for
		/// the cases they handle, so these defaults are what callers see in every other case.
		/// </summary>
		private void initializeMembers()
		{
			_deviceStatusMessages = null;
			_alertMessages = null;
			_systrayMessage = null;
			_severity = HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertSeverity.UNKNOWN;
			_supplyAlert = false;
			_dynamicPicture = null;
			_helpLinkCode = null;
			_fraudLink = false;
			_orderSuppliesLink = false;
			_suppliesStatusLink = false;
			_returnandRecyclingLink = false;
			_suppliesOffersLink = false;
		}

		/// <summary>
		/// Message generation comes first because it allocates the status array. The severity,
		/// supply and link steps each check isAlertPresent on their own and do not depend on one
		/// another.
		/// </summary>
		private void setStatusAndAlertMembers()
		{
			generateMessageStrings();
			setSeverity();
			setSupplyAlert();
			setAlertLinks_HelpCodes_Picture();
		}

		private void generateMessageStrings()
		{
			// Allocated even when there is no alert, so DeviceStatusMessages is never null once
			// construction completes.
			initializeDevStatusMessageStrings(_maxDevStatusMessages);

			//
			// Check to see if there is an Alert
			//
			if ( isAlertPresent() )
			{
				// The alert lines and the systray text are allocated only on this path, so they
				// stay null when there is no alert.
				generateAlertAndDeviceStatusMessages();
			}
			else
			{
				generateDeviceStatusMessages();
			}

		}

		/// <summary>
		/// Builds the key from the first status category, so a category printing as &lt;name&gt;
		/// gives "res_statusCategory_&lt;name&gt;". Only slot 0 is written, and at least one status
		/// category is needed.
		/// </summary>
		private void generateDeviceStatusMessages()
		{
			string myStatus = "res_statusCategory_" + _statusItems[0];
			_deviceStatusMessages[0] = _sf.GetString ( myStatus );
		}
			

		/// <summary>
		/// Fills every slot with an empty string, so unused lines read as "" instead of null; the
		/// tray handlers rely on this when they test slot 0 for emptiness.
		/// </summary>
		private void initializeDevStatusMessageStrings(int numMessages)
		{
			_deviceStatusMessages = new string[numMessages];
			for (int i=0; i<_deviceStatusMessages.Length; i++)
			{
				_deviceStatusMessages[i] = "";
			}
		}


		/// <summary>
		/// Returns the first alert of the table, or null for a null or empty table; the loop only
		/// decides whether that alert should lead the status lines. The flag is set when any alert
		/// in the table, not only the first, is an ERROR or has an ID whose text equals the first
		/// status category's text. The first such hit ends the loop.
		/// </summary>
		private HPPRINTERSXMLOBJECTS.AlertTableData findAlertToUseForStatus(HPPRINTERSXMLOBJECTS.AlertTableData[] alertTable)
		{
			HPPRINTERSXMLOBJECTS.AlertTableData alert = null;
			
			if ( (alertTable != null) && (alertTable.Length > 0) )
			{
				//
				// First, set the return value to the first alert in the
				// the alert table array.
				//
				alert = alertTable[0];

				//
				// Now, show the alert as the primary status message if any alert
				// is an error or matches the current status.
				//
				foreach (HPPRINTERSXMLOBJECTS.AlertTableData currentAlert in alertTable)
				{
					if ( currentAlert.alertSeverity.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertSeverity.ERROR) )
					{
						_showAlertAsPrimaryStatusMessage = true;
						break;
					}
					// Compared as text because status categories and alert IDs are separate enums;
					// a category and an alert ID that print the same name count as a match.
					if ( _statusItems[0].ToString().Equals( currentAlert.productStatusAlertID.ToString() ) )
					{
						_showAlertAsPrimaryStatusMessage = true;
						break;
					}
				}

			}

			//
			// Set DebugOutput to show Alert found 
			//
			if (alert != null)
			{
				HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor.findAlertToUseForStatus():  Alert found to show for Status: " + alert, 2);
			}
			else
			{
				HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor.findAlertToUseForStatus():  No Alerts found.", 2);
			}
			
			return alert;
		}

		/// <summary>
		/// Resets both alert lines and the systray text to empty, then hands off to one handler per
		/// group of alert IDs. An ID not listed in the switch leaves every line empty.
		/// </summary>
		private void generateAlertAndDeviceStatusMessages()
		{
			initializeAlertMessageStrings();

			switch ( _alertData.productStatusAlertID )
			{
				//
				// Case in which there is a simple translation for the Device Status strings
				//
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.INTERVENTION_REQUIRED:	
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.BUSY:
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.CLEANING_PAGE:	
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.COVER_OPEN:	
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.FATAL_ERROR:	
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.INITIALIZING:	
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.SCAN_REQUESTED:	
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.SERVICE_REQUESTED:	
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.SLEEP_MODE_ON:	
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.WARMING:	
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.WARMING_DOWN:	
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.PAUSED:	
					handleAlertCase_simpleCase();
					break;
				
				//
				// Case in which an error code is appended to the Device Status strings
				//
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.PRINTER_ERROR:
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.ALL_ERRORS:
					handleAlertCase_errorCode();
					break;

				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.DOOR_OPEN:
					handleAlertCase_doorOpen();
					break;

				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.JAM_IN_PRINTER:
					handleAlertCase_jamInPrinter();
					break;

				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.TRAY_EMPTY_OR_OPEN:
					handleAlertCase_trayEmptyOrOpen();
					break;

				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.MANUALLY_FEED:
					handleAlertCase_manuallyFeed();
					break;
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.ROTATE_PAPER_IN_TRAY:
					handleAlertCase_rotatePaperInTray();
					break;

				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.UNEXPECTED_SIZE_IN_TRAY:
					handleAlertCase_unexpectedSizeInTray();
					break;

				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.PAPER_PROMPT:	
					handleAlertCase_paperPrompt();
					break;

				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.ALL_SUPPLIES:	
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.BLACK_CARTRIDGE_MISSING:
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.BLACK_CARTRIDGE_LOW:
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.CMY_CARTRIDGE_MISSING:
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.FUSER_KIT_REPLACEMENT_RECOMMENDED:
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.GENERAL_INK_CARTRIDGE_PROBLEM:
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.IMAGING_DRUM_OR_CHARGE_UNIT_WEARING:
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.INCORRECT_CARTRIDGE_INSTALLED:
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.LEFT_COVER_OPEN:
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.TONER_CARTRIDGE_NEAR_END:
				case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.TRANSFER_KIT_LOW:
					handleAlertCase_suppliesAlert();
					break;
				
				default:
					break;
			} 
		}

		/// <summary>
		/// Two slots, both empty strings, plus an empty systray text, so each handler only fills
		/// what it knows.
		/// </summary>
		private void initializeAlertMessageStrings()
		{
			_alertMessages = new string[_maxAlertMessages];
			for (int i=0; i<_alertMessages.Length; i++)
			{
				_alertMessages[i] = "";
			}
			_systrayMessage = "";
		}

		private void setSeverity()
		{
			if ( isAlertPresent() )
			{
				_severity = _alertData.alertSeverity;
			}
		}

		private void setSupplyAlert()
		{
			// The alert data decides through isSuppliesRelated, independently of which switch
			// group its ID fell into.
			if ( isAlertPresent() && _alertData.isSuppliesRelated() )
			{
				HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor:  Supply Alert detected.", 3);
				_supplyAlert = true;
			}
		}

		/// <summary>
		/// Slot 0 of both arrays and the systray text all get the same "res_alertID_&lt;ID&gt;"
		/// string. Each USER_ACTION_REQUIRED_ID detail then takes the next index, but a line is
		/// written only while index is below both limits, 4 and 2. So only the first such detail
		/// lands, in device slot 1, and alert slot 1 stays empty. With two user-action details,
		/// index 1 is written and index 2 is skipped.
		/// </summary>
		private void handleAlertCase_simpleCase()
		{
			int index = 0;
			string res_alertID = "res_alertID_" + _alertData.productStatusAlertID.ToString();
			_deviceStatusMessages[index] = _sf.GetString ( res_alertID );
			_alertMessages[index] = _deviceStatusMessages[index];
			_systrayMessage = _deviceStatusMessages[index];
			index++;

			if ( (_alertData.alertDetails != null) && (_alertData.alertDetails.Length > 0) )
			{
				foreach ( HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails )
				{
					if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.USER_ACTION_REQUIRED_ID) )
					{
						if ( (index < _maxDevStatusMessages) && (index < _maxAlertMessages) )
						{
							_deviceStatusMessages[index] = _sf.GetString ( "res_alertID_userAction_" + detail._alertDetailsData );
						}
						index++;
					}
				}
			}
		
		}

		/// <summary>
		/// Slot 0 names the alert and the systray text uses a fixed short key. Each
		/// INTERNAL_ERROR_CODE detail is passed as the first argument to the
		/// "res_alertID_errorCode" format string. Three codes fill device slots 1, 2 and 3 but only
		/// alert slot 1; a fourth code raises index to 4 and writes nothing.
		/// </summary>
		private void handleAlertCase_errorCode()
		{
			int index = 0;
			string res_alertID = "res_alertID_" + _alertData.productStatusAlertID.ToString();
			_deviceStatusMessages[index] = _sf.GetString ( res_alertID );
			_alertMessages[index] = _deviceStatusMessages[index];
			_systrayMessage = _sf.GetString("res_alertID_printerError_short");
			index++;

			if ( (_alertData.alertDetails != null) && (_alertData.alertDetails.Length > 0) )
			{
				foreach ( HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails )
				{
					if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.INTERNAL_ERROR_CODE) )
					{
						string res_appendedError = _sf.GetString("res_alertID_errorCode");
						if ( index < _maxDevStatusMessages )
						{
							_deviceStatusMessages[index] = String.Format( res_appendedError, detail._alertDetailsData );
						}
						if ( index < _maxAlertMessages )
						{
							_alertMessages[index] = String.Format( res_appendedError, detail._alertDetailsData );
						}
						index++;
					}
				}
			}

		}

		/// <summary>
		/// Each DOOR_OPEN_ID detail overwrites slot 0, so the last one wins. Details that exist but
		/// include none of that category leave slot 0 empty, while a null or empty detail list
		/// gives the generic close-door text.
		/// </summary>
		private void handleAlertCase_doorOpen()
		{
			_systrayMessage = _sf.GetString("res_result_doorOpen");

			if ( _alertData.alertDetails != null )
			{
				if ( _alertData.alertDetails.Length > 0)
				{
					foreach(HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails)
					{
						if (detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.DOOR_OPEN_ID))
						{
							_deviceStatusMessages[0] = _sf.GetString("res_alertID_closeDoor_" + detail._alertDetailsData);
							_alertMessages[0]        = _deviceStatusMessages[0];
						}
					}
				}
				else
				{
					_deviceStatusMessages[0] = _sf.GetString("res_alertID_closeDoor");
					_alertMessages[0]        = _deviceStatusMessages[0];
				}
			}
			else
			{
				_deviceStatusMessages[0] = _sf.GetString("res_alertID_closeDoor");
				_alertMessages[0]        = _deviceStatusMessages[0];
			}

			
		}

		/// <summary>
		/// The location goes to slot 0 and the clear-access place to slot 1 of both arrays. Any
		/// user-action detail yields a fixed press-OK line in device slot 2 whatever its data. The
		/// systray text is the unknown-location string even when a location detail is found.
		/// </summary>
		private void handleAlertCase_jamInPrinter()
		{
			_systrayMessage = _sf.GetString("res_alertID_jamLocation_unknown");
			if ( _alertData.alertDetails != null ) 
			{
				if (_alertData.alertDetails.Length > 0)
				{
					foreach (HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails)
					{
						if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.JAM_LOCATION_ID) )
						{
							_deviceStatusMessages[0] = _sf.GetString("res_alertID_jamLocation_" + detail._alertDetailsData);
							_alertMessages[0]        = _deviceStatusMessages[0];
						}
						else if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.JAM_CLEAR_ACCESS_ID) )
						{
							_deviceStatusMessages[1] = _sf.GetString("res_alertID_jamClearAccessLocation_" + detail._alertDetailsData);
							_alertMessages[1]        = _deviceStatusMessages[1];
						}
						else if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.USER_ACTION_REQUIRED_ID) )
						{
							// IGNORED -> always send pressOK
							_deviceStatusMessages[2] = _sf.GetString("res_alertID_userAction_pressOK");
						}
					}
				}
				else
				{
					_deviceStatusMessages[0] = _sf.GetString("res_alertID_jamLocation_unknown");
					_alertMessages[0]        = _deviceStatusMessages[0];
				}
			}
			else
			{
				_deviceStatusMessages[0] = _sf.GetString("res_alertID_jamLocation_unknown");
				_alertMessages[0]        = _deviceStatusMessages[0];
			}
		}

        /// <summary>
        /// A tray-number detail writes a tray-specific line to slot 0 unconditionally. Any other
        /// detail fills slot 0 with the generic systray text only while slot 0 is still empty. A
        /// tray detail therefore ends up in slot 0 whichever order the details come in.
        /// </summary>
        private void handleAlertCase_trayEmptyOrOpen()
		{
			_systrayMessage = _sf.GetString("res_alertID_trayEmptyOrOpen");
			if ( _alertData.alertDetails != null )
			{
				if (_alertData.alertDetails.Length > 0)
				{
					foreach (HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails )
					{
						if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.TRAY_NUMBER_ID) )
						{
							_deviceStatusMessages[0] = _sf.GetString("res_alertID_trayEmptyOrOpen_" + detail._alertDetailsData);
							_alertMessages[0]        = _deviceStatusMessages[0];
						}
						else if ( String.IsNullOrEmpty(_deviceStatusMessages[0]) )
						{
							_deviceStatusMessages[0] = _systrayMessage;
							_alertMessages[0]        = _systrayMessage;
						}
					}
				}
				else
				{
					_deviceStatusMessages[0] = _systrayMessage;
					_alertMessages[0]        = _systrayMessage;
				}
			}
			else
			{
				_deviceStatusMessages[0] = _systrayMessage;
				_alertMessages[0]        = _systrayMessage;
			}

		}

		/// <summary>
		/// The generic text is written to slot 0 before any detail is read, so it appears even with
		/// no details. A tray-number detail adds slot 1 using the trayEmptyOrOpen key family.
		/// </summary>
		private void handleAlertCase_manuallyFeed()
		{
			_systrayMessage = _sf.GetString("res_alertID_manuallyFeed");

			_deviceStatusMessages[0] = _systrayMessage;
			_alertMessages[0]        = _systrayMessage;
		
			if ( (_alertData.alertDetails != null) && (_alertData.alertDetails.Length > 0) ) 
			{
				foreach (HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails ) 
				{
					if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.TRAY_NUMBER_ID) )
					{
						_deviceStatusMessages[1] = _sf.GetString("res_alertID_trayEmptyOrOpen_" + detail._alertDetailsData);
						_alertMessages[1]        = _deviceStatusMessages[1];
					}
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as the tray-empty handler: the tray-specific key when a tray
		/// number is given, otherwise the short generic text in slot 0.
		/// </summary>
		private void handleAlertCase_rotatePaperInTray()
		{
			_systrayMessage = _sf.GetString("res_alertID_rotatePaperInTray_short");
			if ( _alertData.alertDetails != null )
			{
				if (_alertData.alertDetails.Length > 0)
				{
					foreach (HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails )
					{
						if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.TRAY_NUMBER_ID) )
						{ 
							_deviceStatusMessages[0] = _sf.GetString("res_alertID_rotatePaperInTray_" + detail._alertDetailsData);
							_alertMessages[0]        = _deviceStatusMessages[0];
						}
						else if ( String.IsNullOrEmpty(_deviceStatusMessages[0]) )
						{
							_deviceStatusMessages[0] = _systrayMessage;
							_alertMessages[0]        = _systrayMessage;
						}
					}
				}
				else
				{
					_deviceStatusMessages[0] = _systrayMessage;
					_alertMessages[0]        = _systrayMessage;
				}
			}
			else
			{
				_deviceStatusMessages[0] = _systrayMessage;
				_alertMessages[0]        = _systrayMessage;
			}

		}

		/// <summary>
		/// A tray number goes to slot 0. A media size is formatted into a size template for slot 1.
		/// A user-action detail counts only when its data reads as PRESS_OK, and then yields the
		/// press-OK-available line in device slot 2. With details but no tray number, slot 0 stays
		/// empty.
		/// </summary>
		private void handleAlertCase_unexpectedSizeInTray()
		{
			_systrayMessage = _sf.GetString("res_alertID_unexpectedSizeInTray_short");

			if ( _alertData.alertDetails != null )
			{
				if (_alertData.alertDetails.Length > 0)
				{
					foreach (HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails )
					{
						if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.TRAY_NUMBER_ID) )
						{
							_deviceStatusMessages[0] = _sf.GetString("res_alertID_unexpectedSizeInTray_" + detail._alertDetailsData);
							_alertMessages[0]        = _deviceStatusMessages[0];
						}
						else if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.MEDIA_SIZE_ID) )
						{
							// The template takes the translated size name, not the raw detail
							// value, as its only argument; the user-action test below compares
							// data and PRESS_OK by their text.
							string res_appendedSize = _sf.GetString("res_alertID_unexpectedSizeInTray_size");
							string realSize         = _sf.GetString("res_mediaSize_" + detail._alertDetailsData);
							_deviceStatusMessages[1] = String.Format(res_appendedSize, realSize);
							_alertMessages[1]        = _deviceStatusMessages[1];
						}
						else if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.USER_ACTION_REQUIRED_ID)  && 
							     (detail._alertDetailsData.ToString().Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsUserAction.PRESS_OK.ToString())) )

						{
							//
							// Will send pressOkAvailable.
							// 
							_deviceStatusMessages[2] = _sf.GetString("res_alertID_userAction_pressOK_available");
						}
					}
				}
				else
				{
					_deviceStatusMessages[0] = _systrayMessage;
					_alertMessages[0]        = _systrayMessage;
				}
			}
			else
			{
				_deviceStatusMessages[0] = _systrayMessage;
				_alertMessages[0]        = _systrayMessage;
			}
		}

		/// <summary>
		/// The first pass writes the tray line to slot 0 and only remembers the type and size
		/// resource keys; the lines that use them are built after the loop.
		/// </summary>
		private void handleAlertCase_paperPrompt()
		{
			_systrayMessage = _sf.GetString("res_alertID_paperPrompt_short");

			if ( _alertData.alertDetails != null )
			{
				if (_alertData.alertDetails.Length > 0)
				{
					string mediaType = null;
					string mediaSize = null;
					foreach (HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails )
					{
						if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.TRAY_NUMBER_ID) )
						{
							_deviceStatusMessages[0] = _sf.GetString("res_alertID_paperPrompt_" + detail._alertDetailsData);
							_alertMessages[0]        = _deviceStatusMessages[0];
						}
						else if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.MEDIA_TYPE_ID) )
						{
							mediaType = "res_mediaType_" + detail._alertDetailsData;
						}
						else if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.MEDIA_SIZE_ID) )
						{
							mediaSize = "res_mediaSize_" + detail._alertDetailsData;
						}
					}

					// Type and size lines appear only when both were found. In that case device
					// slots 1 and 2 hold them separately, alert slot 1 holds them in one combined
					// line and the press-OK-available line goes to slot 3. With either one
					// missing, neither line is shown and the press-OK line moves up to slot 1.
					if ( (mediaType != null) && (mediaSize != null) )
					{
						string res_appendedMediaType = _sf.GetString("res_alertID_paperPrompt_type");
						string realMediaType         = _sf.GetString( mediaType );
						_deviceStatusMessages[1] = String.Format(res_appendedMediaType, realMediaType);

						string res_appendedMediaSize = _sf.GetString("res_alertID_paperPrompt_size");
						string realMediaSize = _sf.GetString( mediaSize );
						_deviceStatusMessages[2] = String.Format(res_appendedMediaSize, realMediaSize);

						string res_appendedTypeSize = _sf.GetString("res_alertID_paperPrompt_typesize");
						// The combined template takes the type name as its first argument and the
						// size name as its second.
						_alertMessages[1] = String.Format(res_appendedTypeSize, realMediaType, realMediaSize);

						foreach (HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails )
						{
							if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.USER_ACTION_REQUIRED_ID)  && 
								(detail._alertDetailsData.ToString().Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsUserAction.PRESS_OK.ToString())) )
							{
								//
								// Will send pressOkAvailable.
								// 
								_deviceStatusMessages[3] = _sf.GetString("res_alertID_userAction_pressOK_available");
							}
						}
					}
					else
					{
						foreach (HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails )
						{
							if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.USER_ACTION_REQUIRED_ID)  && 
								(detail._alertDetailsData.ToString().Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsUserAction.PRESS_OK.ToString())) )
							{
								//
								// Will send pressOkAvailable.
								// 
								_deviceStatusMessages[1] = _sf.GetString("res_alertID_userAction_pressOK_available");
							}
						}
					}



				}
				else
				{
					_deviceStatusMessages[0] = _systrayMessage;
					_alertMessages[0]        = _systrayMessage;
				}
			}
			else
			{
				_deviceStatusMessages[0] = _systrayMessage;
				_alertMessages[0]        = _systrayMessage;
			}
		
		}
		
		/// <summary>
		/// Nothing is written when the alert has no details, which leaves every line and the
		/// systray text empty.
		/// </summary>
		private void handleAlertCase_suppliesAlert()
		{
			if ( _alertData.alertDetails != null && _alertData.alertDetails.Length > 0 )
			{
				HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor.handleAlertCase_suppliesAlert()", 3);
				HPDBLIB.DebugOutput.WriteLine("   " + _alertData.productStatusAlertID.ToString(), 3);
				foreach ( HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails )
				{
					HPDBLIB.DebugOutput.WriteLine("   " + detail._alertDetailsCategory.ToString() + ": " +  detail._alertDetailsData.ToString(), 3);
				}

				StringBuilder alertID = new StringBuilder("res_alertID_");
				alertID.Append( _alertData.productStatusAlertID.ToString() );

				// The systray key is taken before any suffix is added, so an ID of
				// TRANSFER_KIT_LOW gives "res_alertID_TRANSFER_KIT_LOW_short".
				_systrayMessage = _sf.GetString( alertID.ToString()+"_short");

				// One detail appends its data and two or more append "_multi". For
				// TRANSFER_KIT_LOW with a single detail <d>, the key is
				// "res_alertID_TRANSFER_KIT_LOW_<d>"; with two details it is
				// "res_alertID_TRANSFER_KIT_LOW_multi".
				if ( _alertData.alertDetails.Length > 1 )
				{
					alertID.Append("_multi");
				}
				else
				{
					alertID.Append("_").Append(_alertData.alertDetails[0]._alertDetailsData.ToString());
				}
								
				_alertMessages[0] = _sf.GetString( alertID.ToString() );
				_alertMessages[1] = _sf.GetString("res_for_more_info_help");


				int index = 0;
				// The flag can be true only when the table constructor found an ERROR alert or a
				// status match; with the single-alert constructor it is always false. When it is
				// true, the alert text takes slot 0 and any supplies-status line takes slot 1.
				if ( ! _showAlertAsPrimaryStatusMessage )
				{
					generateDeviceStatusMessages();
					index++;
				}
				// When the alert is not the primary status, slot 0 keeps the plain status text and
				// the alert text moves to slot 1, so with the optional "supplies status" line up
				// to three of the four slots are used. Example: alert not primary gives index 0 ->
				// status, 1 -> alert, 2 -> supplies status.
				_deviceStatusMessages[index] = _sf.GetString( alertID.ToString() );
				index++;
				// Only these five IDs get the extra supplies-status line, placed at the next free
				// slot.
				switch ( _alertData.productStatusAlertID ) 
				{
					case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.LEFT_COVER_OPEN:
				    case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.IMAGING_DRUM_OR_CHARGE_UNIT_WEARING:
					case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.INCORRECT_CARTRIDGE_INSTALLED:	        
					case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.FUSER_KIT_REPLACEMENT_RECOMMENDED:
					case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.TONER_CARTRIDGE_NEAR_END:
						_deviceStatusMessages[index] = _sf.GetString("res_for_more_info_supplies_status"); 
						break;
					default:
						break;
				}
			}	
		}

		/// <summary>
		/// Each of the three lookups below has its own try block, so a failure logs and leaves only
		/// that lookup's fields at their defaults while the others still run.
		/// </summary>
		private void setAlertLinks_HelpCodes_Picture()
		{

			if ( isAlertPresent() )
			{
				//
				// Get the alert ID for use in determining links 
				//
				string alertID         = _alertData.productStatusAlertID.ToString();
				// The three finders all receive this preference value, the device's base model
				// name and its model name.
				string rootDir         = (string)Com.HP.App.HPTools.Preferences.GetValue("RootDirectory");
				string baseModelName   = (string)_device["BaseModelName"];

				//
				// Determine Help Code
				//
				try
				{
					HelpCodeFinder myHelpCodeFinder = new HelpCodeFinder(rootDir, baseModelName, _device.ModelName );
					// The help code finder is itself used as the hashtable; an empty finder is
					// treated like having no table.
					Hashtable codesTable = null;
				
					if ( 0<myHelpCodeFinder.Count )
					{
						codesTable = myHelpCodeFinder;						
					}

					if (codesTable != null)
					{
						// Tries the exact alert ID key first, then "Default"; if neither is
						// present, _helpLinkCode stays null.
						if ( codesTable.ContainsKey( alertID ) )
						{
							_helpLinkCode = (string) codesTable[ alertID ];
						}
						else
						{
							string defaultAlertID  = "Default";
							if ( codesTable.ContainsKey( defaultAlertID ) )
							{
								//
								// Use the default code if the alert selected is not 
								// included in the codes table.
								// 
								_helpLinkCode = (string) codesTable[ defaultAlertID ];
							}
						}
					}
					
				}
				catch ( Exception e )
				{
					HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor.setAlertLinks_HelpCodes_Picture:  Exception caught attempting to new up HelpCodeFinder", 2);
					HPDBLIB.DebugOutput.WriteLine("               Message = " + e.Message, 2);
				}

				//
				// Determine Dynamic Picture
				//
				try
				{
					DynamicPictureFinder myDynPicFinder = new DynamicPictureFinder( rootDir, baseModelName, _device.ModelName );
					// Looked up with the detail-extended key from getDynamicPictureID; an empty
					// finder or a missing key leaves _dynamicPicture null.
					string dynamicPictureID             = getDynamicPictureID();
					if ( 0<myDynPicFinder.Count && myDynPicFinder.ContainsKey(dynamicPictureID) )
					{
						_dynamicPicture  = (string) myDynPicFinder[ dynamicPictureID ];
					}
				}
				catch (Exception e)
				{
					HPDBLIB.DebugOutput.WriteLine("StatusAndAlertsProcessor.setAlertLinks_HelpCodes_Picture:  Exception caught attempting to new up DynamicPictureFinder", 2);
					HPDBLIB.DebugOutput.WriteLine("               Message = " + e.Message, 2);
				}

				//
				// Determine Links
				//
				try
				{
					AlertLinksNeededFinder myLinksFinder = new AlertLinksNeededFinder ( rootDir, baseModelName, _device.ModelName );		

					// Unless the links file was read successfully, every link flag keeps its false
					// default.
					if ( myLinksFinder.SuccessInGettingNewFile )
					{
						if ( myLinksFinder.FraudInformationTable.ContainsKey( alertID ) )
						{
							_fraudLink = true;
						}
						else
						{
							_fraudLink = false;
						}

						if ( myLinksFinder.OrderSuppliesTable.ContainsKey(alertID) ) 
						{
							_orderSuppliesLink = true;
						}
						else
						{
							_orderSuppliesLink = false;
						}

						if ( myLinksFinder.SuppliesStatusTable.ContainsKey(alertID) )
						{
							_suppliesStatusLink = true;
						}
						else
						{
							_suppliesStatusLink = false;
						}
                    
						if ( myLinksFinder.ReturnAndRecyclingTable.ContainsKey(alertID) )
						{
							_returnandRecyclingLink = true;
						}
						else
						{
							_returnandRecyclingLink = false;
						}

						_suppliesOffersLink = false;

						// SuppliesOffersTable might not be instantiated, so check that it is not null
						// before accessing its ContainsKey() method

						if ((myLinksFinder.SuppliesOffersTable != null) && myLinksFinder.SuppliesOffersTable.ContainsKey(alertID))
						{
							_suppliesOffersLink = true;
						}
					}					
				}
				catch ( Exception e )
				{
					HPDBLIB.DebugOutput.WriteLine ("StatusAndAlertsProcessor.setAlertLinks_HelpCodes_Picture:  Exception caught attempting to new up AlertLinksNeededFinder", 2);
					HPDBLIB.DebugOutput.WriteLine("               Message = " + e.Message, 2);
				}		
			}//endif isAlertPresent()
		}

		/// <summary>
		/// Starts from the alert ID text. For door, jam and tray alerts it appends "_" plus the
		/// data of each detail in the matching category, so JAM_IN_PRINTER with one clear-access
		/// detail &lt;d&gt; gives "JAM_IN_PRINTER_&lt;d&gt;". Several matching details append
		/// several suffixes in detail order. Other IDs, or an alert with no details, return the
		/// bare ID.
		/// </summary>
		private string getDynamicPictureID()
		{
			StringBuilder dynamicPictureID = new StringBuilder ( _alertData.productStatusAlertID.ToString() );

			if ( (_alertData.alertDetails != null) &&
				 (_alertData.alertDetails.Length > 0) )
			{
				switch ( _alertData.productStatusAlertID ) 
				{
					//
					// Append detail information to the dynamic picture ID.
					//
					case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.DOOR_OPEN:
						foreach ( HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails )
						{
							if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.DOOR_OPEN_ID) )
							{
								dynamicPictureID.Append("_").Append(detail._alertDetailsData.ToString());
							}
						}
						break;
					case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.JAM_IN_PRINTER:
						foreach ( HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails )
						{
							if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.JAM_CLEAR_ACCESS_ID) )
							{
								dynamicPictureID.Append("_").Append(detail._alertDetailsData.ToString());
							}
						}
						break;
					case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.PAPER_PROMPT:	
					case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.ROTATE_PAPER_IN_TRAY:
					case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.UNEXPECTED_SIZE_IN_TRAY:
					case HPPRINTERSXMLOBJECTS.UiElementMapper.UiProductStatusAlertID.TRAY_EMPTY_OR_OPEN:
						foreach (HPPRINTERSXMLOBJECTS.AlertTableData.UiAlertsDetails detail in _alertData.alertDetails )
						{
							if ( detail._alertDetailsCategory.Equals(HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertDetailsCategory.TRAY_NUMBER_ID) )
							{
								dynamicPictureID.Append("_").Append(detail._alertDetailsData.ToString());
							}
						}				
						break;
				    default:
						break;
				}
				
			}

			return dynamicPictureID.ToString();
		}


		/// <summary>
		/// Used only during construction: its indexer supplies the view processor and base model
		/// name, and ModelName feeds the three finders.
		/// </summary>
		private HPPRINTERSDEVICE.ClientDevice _device;
		private HPPRINTERSXMLOBJECTS.UiElementMapper.UiStatusCategory[] _statusItems;
		private HPPRINTERSXMLOBJECTS.AlertTableData _alertData;
		/// <summary>
		/// Set only by findAlertToUseForStatus and read only by the supplies handler.
		/// </summary>
		private bool _showAlertAsPrimaryStatusMessage;
		private HPToolkit.StringFactory _sf;


		/// <summary>
		/// Device status lines have four slots, 0 to 3. Handlers write fixed indexes up to 3, and
		/// the counting handlers check index against this limit.
		/// </summary>
		private const int _maxDevStatusMessages = 4;
		private string[] _deviceStatusMessages;

		/// <summary>
		/// Alert lines have two slots. The counting handlers check this limit, and every other
		/// handler writes only index 0 or 1.
		/// </summary>
		private const int _maxAlertMessages = 2;
		private string[] _alertMessages;

		private string _systrayMessage;

		private HPPRINTERSXMLOBJECTS.UiElementMapper.UiAlertSeverity _severity;
		private bool _supplyAlert;
		private string _dynamicPicture;
		
		private string _helpLinkCode;
		private bool _fraudLink;
		private bool _orderSuppliesLink;
		private bool _suppliesStatusLink;
		private bool _returnandRecyclingLink;
		private bool _suppliesOffersLink;
	}
}
