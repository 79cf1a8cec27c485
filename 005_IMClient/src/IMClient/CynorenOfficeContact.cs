/*
 * Presents one of the program's contacts to Office unified-communications clients through the COM
 * contact interfaces. A contact is built from a directory Entity, from a bare URI, or from fixed
 * name, email and number values. Its details live in a CynorenOfficeContactInformationDictionary.
 * SetEntity and the entity, presence and capability handlers refresh that dictionary, then raise
 * OnContactInformationChanged with the changed field types, and clients read the fields back
 * through GetContactInformation or BatchGetContactInformation. When the "presence_available"
 * feature is on, entity-backed contacts track presence updates for their entity, while the
 * field-based constructor tracks the user's own presence. Setting changes, group moves and several
 * queries return false or throw NotSupportedException.
 */
using Client.contacts;
using kudu;
using kudu.viewModel;
using Microsoft.Office.Uc;
using Contact = Microsoft.Office.Uc.Contact;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;

namespace IMClient
{
  [ClassInterface(ClassInterfaceType.None)]
  [ComVisible(true)]
  [ComSourceInterfaces(typeof(_IContactEvents))]
  public partial class CynorenOfficeContact : Contact, Microsoft.Office.Uc.IContact, _IContactEvents_Event, _IContactEvents
  {
    /// <summary>
    /// Its Groups back CustomGroups, and its CanIM and CanCall gate CanStart.
    /// </summary>
    CynorenOfficeContactManager mContactManager;
    /// <summary>
    /// Holds the contact's URI and default endpoint; SetEntity replaces it on each call.
    /// </summary>
    CynorenOfficeIntegrationContactSettings mSettings;
    /// <summary>
    /// Reported through Uri. SetEntity overwrites it with the first IM address and adds a "sip:"
    /// prefix.
    /// </summary>
    string mUri;
    Entity mEntity;
    CynorenOfficeContactInformationDictionary mContactInformation;

    /// <summary>
    /// SetEntity creates the dictionary from mUri, which is still null here, and fills it from the
    /// entity; no change event is raised because no dictionary existed before.
    /// </summary>
    public CynorenOfficeContact(CynorenOfficeContactManager cm, Entity entity)
    {
      mContactManager = cm;
      SetEntity(entity);
    }

    /// <summary>
    /// A URI-only contact has no entity and no endpoint in its settings, and it subscribes to no
    /// events.
    /// </summary>
    public CynorenOfficeContact(CynorenOfficeContactManager cm, string uri)
    {
      mContactManager = cm;
      mUri = uri;
      mEntity = null;
      mContactInformation = new CynorenOfficeContactInformationDictionary(uri);
      mSettings = new CynorenOfficeIntegrationContactSettings(null, null);
    }

    /// <summary>
    /// The ID becomes the URI as given, without the "sip:" prefixing that SetEntity applies. The
    /// current self presence is applied at once so the dictionary starts with the user's status
    /// rather than waiting for the first change.
    /// </summary>
    public CynorenOfficeContact(string ID, string fName, string lName, string email, string number, CynorenOfficeContactManager cm)
    {
      mUri = ID;
      mContactManager = cm;
      mContactInformation = new CynorenOfficeContactInformationDictionary(fName, lName, number, email);
      mSettings = new CynorenOfficeIntegrationContactSettings(ID, null);

      if (StartupService.Instance.MyFeaturesService.IsFeatureAvailable("presence_available"))
      {
        StartupService.Instance.MyPhoneService.MyPresenceService.SelfPresence.PropertyChanged += MySelfPresenceModel_PropertyChanged;
        HandleSelfPresenceChanged();
      }
    }

    /// <summary>
    /// Detaches the handlers that SetEntity attaches, under the same feature check that guarded the
    /// attachment.
    /// </summary>
    ~CynorenOfficeContact()
    {
      if (StartupService.Instance.MyFeaturesService.IsFeatureAvailable("presence_available"))
      {
        if (mEntity != null)
        {
          mEntity.PropertyChanged -= Entity_PropertyChanged;
        }
        StartupService.Instance.MyPhoneService.MyPresenceService.EntityPresenceUpdated -= Entity_PresenceUpdated;
      }
    }

    /// <summary>
    /// Which property changed is not examined: the whole dictionary is reloaded from the entity and
    /// every key is reported as updated.
    /// </summary>
    private void Entity_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      mContactInformation.UpdateContactInfo(mEntity);
      ContactInformationType[] updatedFields = mContactInformation.Keys;
      this.RaiseOnContactInformationChanged(new CynorenOfficeContactInfoChangedEventData(updatedFields));
    }

    /// <summary>
    /// The presence service reports on all entities, so each contact filters for its own. A logical
    /// contact is mapped to its first parent so that a contact bound to the parent entity still
    /// matches; the match is by reference.
    /// </summary>
    private void Entity_PresenceUpdated(ProviderId updateSource, Entity entity, PresenceData.StatusEnum from, PresenceData.StatusEnum to, bool force)
    {
      if (entity.Type == Client.contacts.Entity.TypeEnum.Type_LogicalContact && entity.ParentEntities.Count > 0)
      {
        entity = (Entity)entity.ParentEntities[0];
      }

      if (entity == mEntity)
      {
        mPresence = to;
        HandlePresenceChanged();
      }
    }
    private void MySelfPresenceModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      HandleSelfPresenceChanged();
    }

    private void HandleSelfPresenceChanged()
    {
      PresenceInfo.StatusEnum presenceStatus = StartupService.Instance.MyPhoneService.MyPresenceService.SelfPresence.Status;

      mContactInformation.UpdateSelfPresenceInfo(presenceStatus);
      // Only these four presence fields are reported; other fields are left as they were.
      ContactInformationType[] updatedFields = new ContactInformationType[] {
        ContactInformationType.ucPresenceAvailability,
        ContactInformationType.ucPresenceActivityId,
        ContactInformationType.ucPresenceContactEndpoints,
        ContactInformationType.ucPresenceCustomActivity
      };
      this.RaiseOnContactInformationChanged(new CynorenOfficeContactInfoChangedEventData(updatedFields));
    }

    /// <summary>
    /// Stores the three flags in the dictionary and reports the seven presence and capability
    /// fields they can affect.
    /// </summary>
    public void UpdateCapabilities(bool canCall, bool canIM, bool canPresence)
    {
      mContactInformation.UpdateCapabilities(canCall, canIM, canPresence);
      ContactInformationType[] updatedFields = new ContactInformationType[] {
        ContactInformationType.ucPresenceAvailability,
        ContactInformationType.ucPresenceActivityId,
        ContactInformationType.ucPresenceActivity,
        ContactInformationType.ucPresenceCustomActivity,
        ContactInformationType.ucPresenceCapabilities,
        ContactInformationType.ucPresenceCapabilityDetails,
        ContactInformationType.ucPresenceCapabilityString
      };
      this.RaiseOnContactInformationChanged(new CynorenOfficeContactInfoChangedEventData(updatedFields));
    }

    public Entity Entity()
    {
      return mEntity;
    }

    public void SetEntity(Entity entity)
    {
      mEntity = entity;

      // True only when the contact already had a dictionary, meaning this is a later rebinding.
      // Only in that case are listeners told that every field changed.
      bool hadInformation = mContactInformation != null;
      if (mContactInformation == null)
      {
        mContactInformation = new CynorenOfficeContactInformationDictionary(mUri);
      }

      mContactInformation.UpdateContactInfo(entity);

      CynorenOfficeContactEndpoint defaultEndpoint = null;
      // Prefers the first Lync-type endpoint, then falls back to the first endpoint of any type;
      // with no endpoints the default stays null.
      foreach (CynorenOfficeContactEndpoint endpoint in mContactInformation[ContactInformationType.ucPresenceContactEndpoints])
      {
        if (endpoint.Type == ContactEndpointType.ucContactEndpointTypeLync)
        {
          defaultEndpoint = endpoint;
          break;
        }
      }

      if (defaultEndpoint == null)
      {
        if (mContactInformation[ContactInformationType.ucPresenceContactEndpoints].Length > 0)
        {
          defaultEndpoint = mContactInformation[ContactInformationType.ucPresenceContactEndpoints][0];
        }
      }

      // With no IM address, mUri keeps its earlier value, which is the constructor's URI or null.
      if (mContactInformation[ContactInformationType.ucPresenceInstantMessageAddresses].Length > 0)
      {
        mUri = mContactInformation[ContactInformationType.ucPresenceInstantMessageAddresses][0];
      }

      // The check is case-insensitive, so "SIP:x" is kept as it is, while "x" becomes "sip:x".
      // Null and empty URIs are left untouched.
      if ((mUri != null) && (mUri.Length > 0) && !mUri.ToLower().StartsWith("sip:"))
      {
        mUri = "sip:" + mUri;
      }

      mSettings = new CynorenOfficeIntegrationContactSettings(mUri, defaultEndpoint);

      mEntity.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Entity_PropertyChanged);

      if (hadInformation)
      {
        ContactInformationType[] updatedFields = mContactInformation.Keys;
        this.RaiseOnContactInformationChanged(new CynorenOfficeContactInfoChangedEventData(updatedFields));
      }

      if (StartupService.Instance.MyFeaturesService.IsFeatureAvailable("presence_available"))
      {
        StartupService.Instance.MyPhoneService.MyPresenceService.EntityPresenceUpdated += Entity_PresenceUpdated;
        // The presence the program already holds for the contact is read at once, and handled
        // again one second after the entity is set, on the program's UI thread.
        mPresence = StartupService.Instance.MyPhoneService.MyPresenceService.PresenceOf(mUri);
        HandlePresenceChanged();
        Task.Delay(1000).ContinueWith(_ => IMClient.UiDispatcher.BeginInvoke(new Action(HandlePresenceChanged)));
      }
    }

    public Microsoft.Office.Uc.ContactManager ContactManager
    {
      get { return mContactManager; }
    }

    public GroupCollection CustomGroups
    {
      get { return mContactManager.Groups; }
    }

    public ContactSettingDictionary Settings
    {
      get { return mSettings; }
    }

    public UnifiedCommunicationType UnifiedCommunicationType
    {
      // Every contact reports itself as unified-communication enabled.
      get { return UnifiedCommunicationType.ucUnifiedCommunicationEnabled; }
    }

    public string Uri
    {
      get { return mUri; }
    }

    /// <summary>
    /// Raised only through RaiseOnContactInformationChanged.
    /// </summary>
    public event _IContactEvents_OnContactInformationChangedEventHandler OnContactInformationChanged;

    /// <summary>
    /// The accessors discard handlers, so subscribers to setting or URI changes are never called.
    /// </summary>
    public event _IContactEvents_OnSettingChangedEventHandler OnSettingChanged
    {
      add
      {
      }
      remove
      {
      }
    }

    public event _IContactEvents_OnUriChangedEventHandler OnUriChanged
    {
      add { }
      remove { }
    }

    public ContactInformationDictionary BatchGetContactInformation(ContactInformationType[] _contactInformationTypes)
    {
      // The result carries the URI with its prefix removed by StripPrefix.
      CynorenOfficeContactInformationDictionary infoOut = new CynorenOfficeContactInformationDictionary(CynorenOfficeContactInformationDictionary.StripPrefix(mUri));
      int index = 0;

      // Keys and values are parallel arrays in request order. For example, a request for [A, B]
      // yields keys [A, B] and values [value of A, value of B]. Each value is fetched by using the
      // enum's integer value as a position in GetValueAt.
      object[] values = new object[_contactInformationTypes.Count()];
      ContactInformationType[] keys = new ContactInformationType[_contactInformationTypes.Count()];
      // parse the requests
      foreach (ContactInformationType type in _contactInformationTypes)
      {
        Log.WriteLog("BatchGetContactInformation requesting information for type: " + string.Format("{0}", type));
        keys[index] = type;
        values[index] = mContactInformation.GetValueAt((int)type);
        index++;
      }

      infoOut.SetKeys(keys);
      infoOut.SetValues(values);

      return infoOut;
    }

    /// <summary>
    /// Settings and group membership are read-only to clients.
    /// </summary>
    public bool CanChangeSetting(ContactSetting _contactSetting)
    {
      return false;
    }

    public bool CanMoveToGroup(Group _targetGroup, Group _sourceGroup)
    {
      return false;
    }

    /// <summary>
    /// The IM flag is tested first, so a request carrying both IM and audio/video is answered by
    /// the IM check alone. For example, with IM allowed by the manager, an IM address present and
    /// no endpoints, IM|AV returns true.
    /// </summary>
    public bool CanStart(ModalityTypes _modalityTypes)
    {
      if ((_modalityTypes & ModalityTypes.ucModalityInstantMessage) != 0)
      {
        return mContactManager.CanIM() && (mContactInformation[ContactInformationType.ucPresenceInstantMessageAddresses].Length > 0);
      }
      else if ((_modalityTypes & ModalityTypes.ucModalityAudioVideo) != 0)
      {
        return mContactManager.CanCall() && (mContactInformation[ContactInformationType.ucPresenceContactEndpoints].Length > 0);
      }

      return false;
    }

    public AsynchronousOperation ChangeSetting(ContactSetting _contactSettingType, object _contactSettingValue, [System.Runtime.CompilerServices.IUnknownConstant] object _contactCallback, object _state)
    {
      throw new NotSupportedException();
    }

    public ContactEndpoint CreateContactEndpoint(string _telephoneUri)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Returns whatever the dictionary holds for that type; no copy or conversion is made here.
    /// </summary>
    public object GetContactInformation(ContactInformationType _contactInformationType)
    {
      return mContactInformation[_contactInformationType];
    }

    public ContactInformationDictionary GetMultipleContactInformation(ContactInformationType[] _contactInformationTypes)
    {
      throw new NotSupportedException();
    }

    public AsynchronousOperation GetOrganizationInformation(OrganizationStructureTypes _orgInfoTypes, [System.Runtime.CompilerServices.IUnknownConstant] object _contactCallback, object _state)
    {
      throw new NotSupportedException();
    }

    public AsynchronousOperation MoveToGroup(Group _targetGroup, Group _sourceGroup, [System.Runtime.CompilerServices.IUnknownConstant] object _contactCallback, object _state)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Exceptions thrown by a subscriber are caught and logged by message, so a failing client does
    /// not break the update path that raised the event.
    /// </summary>
    internal void RaiseOnContactInformationChanged(ContactInformationChangedEventData _eventData)
    {
      if (OnContactInformationChanged != null)
      {
        try
        {
          OnContactInformationChanged(this, _eventData);
        }
        catch (Exception e)
        {
          Log.WriteLog(string.Format("CynorenOfficeContact::RaiseOnContactInformationChangedEvent {0}", e.Message));
        }
      }
    }

    /// <summary>
    /// The contact only raises these events. Its own implementations of the event-sink interface
    /// throw if they are invoked directly.
    /// </summary>
    void _IContactEvents.OnContactInformationChanged(Contact _eventSource, ContactInformationChangedEventData _eventData)
    {
      throw new NotSupportedException();
    }

    void _IContactEvents.OnSettingChanged(Contact _eventSource, ContactSettingChangedEventData _eventData)
    {
      throw new NotSupportedException();
    }

    void _IContactEvents.OnUriChanged(Contact _eventSource, UriChangedEventData _eventData)
    {
      throw new NotSupportedException();
    }
  }
}
