using System;
namespace Ixdalin.Vms.SDK
{
	// Interface for camera manager
	public  interface ICameraManager : IDeviceManager
	{
		/// <returns>
		/// Camera with the given id or null if no camera found with the given id.
		/// </returns>
		Camera GetCameraById(System.Guid id);
		
		/// <returns>
		/// Camera with the given name or null if no camera found with the given name.
		/// </returns>
		Camera GetCameraByName(string name);
		
		/// <summary>
		/// Logical numbers are plain integers separate from the Guid id and the name; this is a
		/// third independent way to look up the same camera.
		/// </summary>
		Camera GetCameraByLogicalNumber(int logicalNumber);
		
		/// <returns>
		/// List with all cameras on a server.
		/// </returns>
		System.Collections.Generic.IList<DeviceInfo<Camera>> GetCameraInfoList();
		
		/// <summary>
		/// Inverse of GetCameraByLogicalNumber for the same manager.
		/// </summary>
		int GetLogicalNumber(Camera camera);
		
		/// <summary>
		/// Returns an integer distinct from the logical number; the two are exposed by separate
		/// calls and need not be equal.
		/// </summary>
		int GetVideoInputNumber(Camera camera);
		
		/// <summary>
		/// Manual and alarm recordings each have their own start and stop pair; a start in one mode
		/// is paired with the stop of the same mode.
		/// </summary>
		void StartManualRecording(Camera camera);
		
		/// <summary>
		/// Kept only for existing callers, as the attribute marks it. It takes a single camera and
		/// a recording id and returns a RecordingMode, whereas StartRecording takes an array and a
		/// RecordingType and returns a bool.
		/// </summary>
		[Obsolete("Please use StartRecording.")]
		RecordingMode StartRecordingInManualMode(Camera camera, System.Guid recordingId);
		
		/// <summary>
		/// Pairs with StartManualRecording and not with StartAlarmRecording.
		/// </summary>
		void StopManualRecording(Camera camera);
		
		/// <summary>
		/// Unlike StartManualRecording, this overload carries an alarm id, a protect flag and an
		/// untyped metadata object alongside the camera.
		/// </summary>
		void StartAlarmRecording(Camera camera, bool protect, System.Guid alarmId, object metadata);
		
		/// <summary>
		/// Kept only for existing callers, as the attribute marks it. The isProtected flag here
		/// corresponds to the protect flag of StartAlarmRecording.
		/// </summary>
		[Obsolete("Please use StartRecording.")]
		RecordingMode StartRecordingInAlarmMode(Camera camera, System.Guid recordingId, bool isProtected);
		
		/// <summary>
		/// Pairs with StartAlarmRecording and not with StartManualRecording.
		/// </summary>
		void StopAlarmRecording(Camera camera);
		
		/// <summary>
		/// Takes several cameras under one recording id and reports through the out array the
		/// cameras that could not be started. The bool result and the out array are separate
		/// outputs, so callers should inspect both rather than relying on the bool alone.
		/// </summary>
		bool StartRecording(Camera[] cameras, System.Guid recordingId, RecordingType recordingType, out Camera[] failedCameras);
		
		/// <summary>
		/// Stops by recording id rather than by camera, so every camera started under that id is
		/// addressed at once. The out array reports the cameras still recording after the call.
		/// </summary>
		bool StopRecording(System.Guid recordingId, out Camera[] stillRecordingCameras);
		
		/// <summary>
		/// Looks up the recordings made under an id such as the one passed to StartRecording. The
		/// result is a lazily typed sequence, so callers that enumerate it twice should copy it
		/// first.
		/// </summary>
		System.Collections.Generic.IEnumerable<TriggeredRecordingData> FindRecordings(System.Guid recordingId);
		
		/// <summary>
		/// Returns one RecordingMode, which includes None for a camera that is not recording.
		/// </summary>
		RecordingMode GetRecordingMode(Camera camera);
		
		/// <summary>
		/// The four signal quality checks below are reported as plain booleans, so a result from
		/// them is only meaningful alongside this check.
		/// </summary>
		bool IsSignalKnown(Camera camera);
		
		/// <summary>
		/// Separate from the brightness, darkness and noise checks, which each report one condition
		/// on their own.
		/// </summary>
		bool IsSignalPresent(Camera camera);
		
		/// <summary>
		/// Reported independently of IsSignalTooDark through its own call.
		/// </summary>
		bool IsSignalTooBright(Camera camera);
		
		/// <summary>
		/// Reported independently of IsSignalTooBright through its own call.
		/// </summary>
		bool IsSignalTooDark(Camera camera);
		
		/// <summary>
		/// One of four independent signal checks on the same camera.
		/// </summary>
		bool IsSignalTooNoisy(Camera camera);
		
		/// <summary>
		/// Exports footage from all the specified cameras.
		/// All the data on these cameras in the given period will be exported.
		/// </summary>
		/// <param name="cameras">List spesifying the cameras from which the footage will be exported.</param>
		/// <param name="from">Start date for the export. Either this or "to" must be the earliest recording time on any of the exported cameras. Time is given as UTC.</param>
		/// <param name="to">End date for the export. Either this or "from" must be the latest recording time on any of the exported cameras. Time is given as UTC.</param>
		/// <param name="targetDirectory">Path to the directory were the exported files will be placed. Each cameras will get its own folder.</param>
		/// <param name="name">Sets the filename of the different cameras.</param>
		void ExportNative(Camera[] cameras, System.DateTime from, System.DateTime to, string targetDirectory, string name);
		
		/// <summary>
		/// Exports footage from all the specified cameras as ASF.
		/// All the data on these cameras in the given period will be exported.
		/// </summary>
		/// <param name="cameras">List spesifying the cameras from which the footage will be exported.</param>
		/// <param name="from">Start date for the export. Either this or "to" must be the earliest recording time on any of the exported cameras. Time is given as UTC.</param>
		/// <param name="to">End date for the export. Either this or "from" must be the latest recording time on any of the exported cameras. Time is given as UTC.</param>
		/// <param name="targetDirectory">Path to the directory were the exported files will be placed. Each cameras will get its own folder.</param>
		/// <param name="name">Sets the filename of the different cameras.</param>
		/// <param name="quality">Quality of the exported footage.</param>
		void ExportAsf(Camera[] cameras, System.DateTime from, System.DateTime to, string targetDirectory, string name, AsfQuality quality);
		
		/// <summary>
		/// Kept only for existing callers, as the attribute marks it. It returns RecordingInfo
		/// items, whereas FindRecordings returns TriggeredRecordingData for the same kind of
		/// recording id.
		/// </summary>
		[Obsolete("Please use FindRecordings.")]
		System.Collections.Generic.IEnumerable<RecordingInfo> FindRecordingById(System.Guid recordingId);
	}
	// Interface for a client API
	public  interface IClientApi : IServerApi
	{
		/// <summary>
		/// The four managers here exist only on the client API; a plain IServerApi exposes none of
		/// them.
		/// </summary>
		IContentManager ContentManager {get;}
		/// <summary>
		/// Returns the same manager type that the IDocumentManager description refers to.
		/// </summary>
		IDocumentManager DocumentManager {get;}
		/// <summary>
		/// Controls playback positions that are handled as UTC values.
		/// </summary>
		ITimelineManager TimelineManager {get;}
		/// <summary>
		/// Exposed only by the client API, alongside the other client-side managers.
		/// </summary>
		IApplicationManager ApplicationManager {get;}
	}
	// Interface for compound event manager.
	public  interface ICompoundEventManager : IDeviceManager
	{
		/// <summary>
		/// Returns a compound event with the given id.
		/// </summary>
		/// <returns>
		/// CompoundEvent or null if no compound event was found with the given id.
		/// </returns>
		CompoundEvent GetCompoundEventById(System.Guid id);
		
		/// <summary>
		/// Returns a compound event with the given name.
		/// </summary>
		/// <returns>
		/// CompoundEvent or null if no compound event was found with the given name.
		/// </returns>
		CompoundEvent GetCompoundEventByName(string name);
		
		/// <returns>
		/// List of all compound events on the server.
		/// </returns>
		System.Collections.Generic.IList<DeviceInfo<CompoundEvent>> GetCompoundEventInfoList();
		
		/// <returns>
		/// Current state of the given compound event.
		/// </returns>
		bool GetState(CompoundEvent handle);
	}
	// Interface for controlling the smart client content.
	public  interface IContentManager
	{
		/// <summary>
		/// Returns an ImagePane handle that the other IContentManager calls take as their first
		/// argument.
		/// </summary>
		ImagePane GetSelectedImagePane();
		/// <summary>
		/// Separate from GetNextFreeLiveImagePane because playback and live panes are looked up
		/// independently.
		/// </summary>
		ImagePane GetNextFreePlaybackImagePane();
		/// <summary>
		/// Counterpart of GetNextFreePlaybackImagePane for live panes.
		/// </summary>
		ImagePane GetNextFreeLiveImagePane();
		
		/// <summary>
		/// Returns the timestamp of the currently displayed image.
		/// </summary>
		/// <returns>
		/// A DateTime object holding the timestamp.
		/// </returns>
		System.DateTime GetCurrentTimeStamp(ImagePane pane);
		
		/// <summary>
		/// Verifies whether the ImagePane is empty.
		/// </summary>
		/// <returns>
		/// True if the ImagePane is empty, i.e. its content was closed.
		/// </returns>
		bool IsImagePaneEmpty(ImagePane pane);
		
		/// <summary>
		/// Switches the ImagePane to audio mode.
		/// The next displayed camera must have audio capabilities.
		/// </summary>
		void EnableAudio(ImagePane pane);
		
		/// <summary>
		/// Switches the ImagePane to video mode.
		/// An enabled audio mode wihtout an audio source will not result in an error.
		/// The camera shown next will be in video mode.
		/// </summary>
		void DisableAudio(ImagePane pane);
		
		/// <summary>
		/// Gives the current digital zoom level of the conent, displayed on an ImageePane.
		/// </summary>
		/// <returns>
		/// The current digital zoom step.
		/// </returns>
		int GetDigitalZoomStep(ImagePane pane);
		
		/// <summary>
		/// Sets the digital zoom level of the content, displayed on an ImageePane.
		/// </summary>
		void SetDigitalZoomStep(ImagePane pane, int zoomStep);
		
		/// <summary>
		/// Resets the monitor wall.
		/// </summary>
		/// <param name="monitorNr">1-based monitor number.</param>
		void ResetMonitor(int monitorNr);
		
		/// <summary>
		/// Show the camera stream in the specified ImagePane.
		/// Uses sequence display mode if possible.
		/// Otherwise the streamed camera image takes the next free live ImagePane.
		/// </summary>
		void DisplayCamera(ImagePane pane, Camera camera);
		
		/// <summary>
		/// Display the document in the specified ImagePane.
		/// </summary>
		void DisplayDocument(ImagePane pane, Document document);
		
		/// <summary>
		/// Gives the displayed camera in an ImagePane
		/// </summary>
		/// <returns>
		/// A Camera object, if the specified ImagePane contains a camera stream or null.
		/// </returns>
		Camera GetCameraFromImagePane(ImagePane pane);
		
		/// <summary>
		/// Gives the displayed document in an ImagePane
		/// </summary>
		/// <returns>
		/// A Document object, if the specified ImagePane contains a document or null.
		/// </returns>
		Document GetDocumentFromImagePane(ImagePane pane);
		
		/// <summary>
		/// Shows any HTML content in the specified ImagePane.
		/// Resource referenced in the HTML like images or external files must be referenced absolute.
		/// </summary>
		void DisplayHtml(ImagePane pane, string html, string title);
		
		/// <summary>
		/// Shows a sequence on an image pane.
		/// </summary>
		/// <seealso cref="SequenceSeed"/>
		/// <returns>
		/// A sequence object representing the displayed sequence.
		/// </returns>
		Sequence DisplaySequence(ImagePane pane, SequenceSeed seed);
		
		/// <returns>
		/// A sequence object representing the displayed sequence or null.
		/// </returns>
		Sequence GetSequenceFromImagePane(ImagePane pane);
		
		/// <summary>
		/// Closes an ImagePane.
		/// </summary>
		/// <param name="pane">An image pane.</param>
		void CloseImagePane(ImagePane pane);
		
		/// <summary>
		/// Takes as screenshot of an image pane and saves it as .PNG.
		/// </summary>
		void SaveImagePane(ImagePane pane, string fileName);
		
		/// <summary>
		/// Displays a print dialog to print the content of a panel.
		/// </summary>
		void PrintImagePane(ImagePane pane);
		
		/// <summary>
		/// Maximizes an image pane on the monitor.
		/// </summary>
		void MaximizeImagePane(ImagePane pane);
		
		/// <summary>
		/// Minimizes an image pane on the monitor.
		/// </summary>
		void MinimizeImagePane(ImagePane pane);
		
		/// <summary>
		/// Returns the current layout for the given monitor.
		/// </summary>
		/// <returns>
		/// Current layout of the monitor.
		/// </returns>
		int GetGranularity(int monitorNr);
		
		/// <summary>
		/// Sets the layout for the given monitor.
		/// </summary>
		void SetGranularity(int monitorNr, int granularity);
		
		/// <summary>
		/// Enters fullscreen mode on the given monitor.
		/// </summary>
		void EnterFullscreen(int monitorNr);
		
		/// <summary>
		/// Leaves fullscreen mode on the given monitor.
		/// </summary>
		void LeaveFullscreen(int monitorNr);
		
		/// <summary>
		/// Switches on the BBT (PTZ controls, timeline, etc.) on the given monitor.
		/// </summary>
		void SwitchOnImagePaneBars(int monitorNr);
		
		/// <summary>
		/// Switches off the BBT (PTZ controls, timeline, etc.) on the given monitor.
		/// </summary>
		void SwitchOffImagePaneBars(int monitorNr);
	}
	// Interface for decoder manager
	public  interface IDecoderManager : IDeviceManager
	{
		/// <returns>
		/// Decoder with the given id. Null if no decoder exists for the given id.
		/// </returns>
		Decoder GetDecoderById(System.Guid id);
		
		/// <returns>
		/// Decoder with the given name. Null if no decoder exists for the given name.
		/// </returns>
		Decoder GetDecoderByName(string name);
		
		/// <summary>
		/// Logical-number lookup, parallel to the id and name lookups above it.
		/// </summary>
		Decoder GetDecoderByLogicalNumber(int logicalNumber);
		
		/// <returns>
		/// List containing metadata of all available decoders on a server.
		/// </returns>
		System.Collections.Generic.IList<DeviceInfo<Decoder>> GetDecoderInfoList();
		
		/// <summary>
		/// Sends a plain text message to the decoder; unlike DisplayCamera it returns no result.
		/// </summary>
		void DisplayOsd(Decoder decoder, string message);
		
		/// <summary>
		/// Returns a bool, so a camera that cannot be shown is reported rather than thrown;
		/// IsCameraDisplayable can be asked beforehand.
		/// </summary>
		bool DisplayCamera(Decoder decoder, Camera camera);
		
		/// <summary>
		/// Returns a Sequence handle that the sequence manager calls can then control.
		/// </summary>
		Sequence DisplaySequence(Decoder decoder, SequenceSeed seed);
		
		/// <summary>
		/// Reads back the sequence set through DisplaySequence for this decoder.
		/// </summary>
		Sequence GetSequenceOnDecoder(Decoder decoder);
		
		/// <summary>
		/// Removes whatever the decoder currently shows, whether a camera or a sequence.
		/// </summary>
		void Clear(Decoder decoder);
		
		/// <summary>
		/// Reads back the camera set through DisplayCamera.
		/// </summary>
		Camera GetDisplayedCamera(Decoder decoder);
		
		/// <returns>
		/// Returns false if a camera cannot be displayed (e.g. because the camera is a dome camera).
		/// Otherwise true is returned.
		/// </returns>
		bool IsCameraDisplayable(Camera camera);
		
		/// <summary>
		/// Returns a bool, so a decoder that cannot switch to quad view is reported rather than
		/// thrown.
		/// </summary>
		bool EnableQuadView(Decoder decoder);
		
		/// <summary>
		/// Counterpart of EnableQuadView, also reporting success as a bool.
		/// </summary>
		bool DisableQuadView(Decoder decoder);
		
		/// <summary>
		/// Volume is a plain integer; its range is not expressed in the signature.
		/// </summary>
		int GetVolume(Decoder decoder);
		
		/// <summary>
		/// Counterpart of GetVolume, using the same integer scale.
		/// </summary>
		void SetVolume(Decoder decoder, int volume);
	}
	// An abstract super class of all device interfaces (For example, cameras, decoders, inputs, ...)
	public  interface IDeviceManager
	{
		/// <summary>
		/// Generic lookup returning the Device base type; the typed managers add lookups that
		/// return their own device type.
		/// </summary>
		Device GetDeviceById(System.Guid id);
		/// <summary>
		/// Name-based counterpart of GetDeviceById.
		/// </summary>
		Device GetDeviceByName(string name);
		/// <summary>
		/// Takes the device handle rather than an id, so a handle from any lookup can be passed.
		/// </summary>
		string GetName(Device device);
		/// <summary>
		/// Reports connectivity through a ConnectionState value rather than a bool.
		/// </summary>
		ConnectionState GetConnectionState(Device device);
		
		/// <summary>
		/// Returns information about the devices of this DeviceManager.
		/// </summary>
		/// <returns>
		/// A list containing information about the devices.
		/// </returns>
		System.Collections.Generic.IList<DeviceInfo<Device>> GetDeviceInfoList();
		
		/// <summary>
		/// Retrieves the initial state for device managers. Must be called to calculate the initial device manager stet. Call this method as soon as possible after login!
		/// </summary>
		void GetInitialStates();
	}
	// Interface for handling document associates with a document manager, retrieved by using <see cref="IClientApi.DocumentManager"/>.
	public  interface IDocumentManager
	{
		/// <summary>
		/// Document lookups mirror the id and name pattern of the device managers, but documents
		/// are not devices.
		/// </summary>
		Document GetDocumentById(System.Guid id);
		Document GetDocumentByName(string name);
		/// <summary>
		/// Covers all documents; the HTML and map variants below are narrower lists of the same
		/// DocumentInfo type.
		/// </summary>
		System.Collections.Generic.IList<DocumentInfo> GetDocumentInfoList();
		/// <summary>
		/// Narrower than GetDocumentInfoList, listing only HTML documents.
		/// </summary>
		System.Collections.Generic.IList<DocumentInfo> GetHtmlDocumentInfoList();
		/// <summary>
		/// Narrower than GetDocumentInfoList, listing only map documents.
		/// </summary>
		System.Collections.Generic.IList<DocumentInfo> GetMapDocumentInfoList();
		/// <summary>
		/// Takes the document handle rather than an id.
		/// </summary>
		string GetName(Document document);
	}
	// Interface for dome camera manager.
	public  interface IDomeCameraManager : ICameraManager, IDeviceManager
	{
		/// <summary>
		/// Typed as DomeCamera, so the result can be passed to the pan, tilt and zoom calls below.
		/// </summary>
		DomeCamera GetDomeCameraById(System.Guid id);
		/// <summary>
		/// Name-based counterpart of GetDomeCameraById.
		/// </summary>
		DomeCamera GetDomeCameraByName(string name);
		/// <summary>
		/// Uses the same logical numbering as GetCameraByLogicalNumber on the base camera manager.
		/// </summary>
		DomeCamera GetDomeCameraByLogicalNumber(int logicalNumber);
		/// <summary>
		/// Lists only dome cameras, each typed as DomeCamera.
		/// </summary>
		System.Collections.Generic.IList<DeviceInfo<DomeCamera>> GetDomeCameraInfoList();
		/// <summary>
		/// Positions are plain integers, and SavePosition stores positions under the same kind of
		/// integer id.
		/// </summary>
		void MoveToPredefinedPosition(DomeCamera camera, int predefinedPosition);
		/// <summary>
		/// Stores the current position under posId, which MoveToPredefinedPosition can later use.
		/// </summary>
		void SavePosition(DomeCamera camera, int posId);
		/// <summary>
		/// The command is a raw integer passed through unchecked by the signature.
		/// </summary>
		void SendCommand(DomeCamera camera, int command);
		/// <summary>
		/// Takes the same kind of integer as AuxOff, so the two calls are used as a pair.
		/// </summary>
		void AuxOn(DomeCamera camera, int command);
		/// <summary>
		/// Counterpart of AuxOn for the same integer.
		/// </summary>
		void AuxOff(DomeCamera camera, int command);
		/// <summary>
		/// All three speeds are given in one call. Their ranges and sign meaning are not fixed by
		/// the signature.
		/// </summary>
		void PanTiltZoom(DomeCamera camera, int panSpeed, int tiltSpeed, int zoomSpeed);
		/// <summary>
		/// Speed is a plain integer, as in Focus.
		/// </summary>
		void Iris(DomeCamera camera, int speed);
		/// <summary>
		/// Speed is a plain integer, as in Iris.
		/// </summary>
		void Focus(DomeCamera camera, int speed);
	}
	// The event manager is responsible for registering <see cref="EventReceiver"/> and distributing received events.
	public  interface IEventManager
	{
		/// <summary>
		/// Registers an EventReceiver for a specific event type.
		/// </summary>
		/// <returns>
		/// Returns true if the event was registered successfully. Otherwise false.
		/// </returns>
		bool Register(EventReceiver eventReceiver, string eventType);
		
		/// <summary>
		/// Registers an EventReceiver for events of a specific Device.
		/// </summary>
		/// <returns>
		/// Returns true if the event was registered successfully. Otherwise false.
		/// </returns>
		bool Register(EventReceiver eventReceiver, Device device);
		
		/// <summary>
		/// Registers an EventReceiver for all available event types.
		/// </summary>
		/// <returns>
		/// Returns true if the event was registered successfully. Otherwise false.
		/// </returns>
		bool Register(EventReceiver eventReceiver);
		
		/// <summary>
		/// Unregisters an EventReceiver.
		/// </summary>
		/// <returns>
		/// Returns true if the EventReceiver was unregistered successfully. Otherwise false.
		/// </returns>
		bool Unregister(EventReceiver eventReceiver);
		
		/// <returns>
		/// A list containing all available event types.
		/// </returns>
		System.Collections.Generic.IEnumerable<string> GetAllEventTypes();
		
		/// <returns>
		/// A list containing available event types for the given device.
		/// </returns>
		System.Collections.Generic.IEnumerable<string> GetEventTypes(Device device);
		
		/// <returns>
		/// A list containing information about the most important and recent active events
		/// </returns>
		System.Collections.Generic.IEnumerable<EventData> GetInitialEvents();
	}
	// Interface for Input manager.
	public  interface IInputManager : IDeviceManager
	{
		/// <summary>
		/// Returns an input with the given id.
		/// </summary>
		/// <returns>
		/// Input or null if no input was found.
		/// </returns>
		Input GetInputById(System.Guid id);
		
		/// <summary>
		/// Returns an input with the given name.
		/// </summary>
		/// <returns>
		/// Input or null if no input was found with the given name.
		/// </returns>
		Input GetInputByName(string name);
		
		/// <returns>
		/// List containig all inputs connected to the server.
		/// </returns>
		System.Collections.Generic.IList<DeviceInfo<Input>> GetInputInfoList();
		
		/// <returns>
		/// The current state of a given input.
		/// Possible values are:
		/// State.On : Input is activated. electrical current flow is detected. (event is active)
		/// State.Off : Input is deactivated. No current is detected. (event is inactive)
		/// State.Unknown neither state is known yet.
		/// </returns>
		InputState GetState(Input input);
	}
	// Checks if features of the server are licensed.
	public  interface ILicenseChecker
	{
		/// <returns>
		/// True if the given feature is licensed, else false.
		/// </returns>
		bool IsFeatureLicensed(string licenseFeauture);
	}
	// Interface for writing generic log book entries.
	public  interface ILogbook
	{
		/// <summary>
		/// Writes a log book entry.
		/// Entries are visible in the Operator and Client
		/// and are stored in the log books.
		/// </summary>
		void Write(string message);
	}
	// Interface for Matrix manager.
	public  interface IMatrixManager : IDeviceManager
	{
		/// <returns>
		/// Matrix with the given id or null if no matrix was found.
		/// </returns>
		Matrix GetMatrixById(System.Guid id);
		
		/// <returns>
		/// Matrix with the given name or null if no matrix exists with the given name.
		/// </returns>
		Matrix GetMatrixByName(string name);
		
		/// <returns>
		/// List containing all matrices of a server.
		/// </returns>
		System.Collections.Generic.IList<DeviceInfo<Matrix>> GetMatrixInfoList();
		
		/// <returns>
		/// Returns the camera sequence that is displayed on the specified monitor.
		/// Null is returned if the monitor is unknown or no sequence is set.
		/// </returns>
		Camera[] GetCameras(Matrix m);
		
		/// <summary>
		/// Query this before DisplayCamera, which also reports failure as a bool.
		/// </summary>
		bool IsCameraDisplayable(Matrix m, Camera c);
		/// <summary>
		/// Monitor numbers are plain integers. ResetMonitor on the content manager documents its
		/// own monitor numbers as 1-based, but this call does not state a base.
		/// </summary>
		bool DisplayCamera(Matrix m, Camera c, int monitorNr);
		/// <summary>
		/// The command is a free-form string passed straight through.
		/// </summary>
		void SendCommand(Matrix m, string command);
		/// <summary>
		/// Writes text for one monitor; it is addressed by monitor number rather than by a handle.
		/// </summary>
		void SetOsdMessage(Matrix m, int monitorNr, string message);
		/// <summary>
		/// Loads by sequence number onto a monitor. The run, hold, forward, backward and unload
		/// calls below act on the sequence loaded here.
		/// </summary>
		void SequenceLoad(Matrix m, int monitorNr, int sequenceNr);
		/// <summary>
		/// Counterpart of SequenceLoad for the same monitor.
		/// </summary>
		void SequenceUnload(Matrix m, int monitorNr);
		/// <summary>
		/// Acts on the sequence previously loaded on this monitor.
		/// </summary>
		void SequenceRun(Matrix m, int monitorNr);
		/// <summary>
		/// Pauses the sequence that SequenceRun started.
		/// </summary>
		void SequenceHold(Matrix m, int monitorNr);
		/// <summary>
		/// Steps the loaded sequence forward.
		/// </summary>
		void SequenceForward(Matrix m, int monitorNr);
		/// <summary>
		/// Steps the loaded sequence backward.
		/// </summary>
		void SequenceBackward(Matrix m, int monitorNr);
	}
	// Recorder interface.
	public  interface IRecorderManager : IDeviceManager
	{
		/// <returns>
		/// Recorder with the given id. Null if no recorder is found.
		/// </returns>
		Recorder GetRecorderById(System.Guid id);
		
		/// <returns>
		/// Recorder with the given name or null if no recorder is found.
		/// </returns>
		Recorder GetRecorderByName(string name);
		
		/// <summary>
		/// Gets information about available recorders.
		/// </summary>
		/// <returns>
		/// List with information about the available recorders on a server.
		/// </returns>
		System.Collections.Generic.IList<DeviceInfo<Recorder>> GetRecorderInfoList();
		
		/// <summary>
		/// Same parameter layout as ExportNative, with the recorder named explicitly. The DateTime
		/// range has no UTC note here, unlike the export calls.
		/// </summary>
		void Backup(Recorder recorder, Camera[] cameras, System.DateTime from, System.DateTime to, string targetDirectory, string name);
	}
	// Interface for relay manager.
	public  interface IRelayManager : IDeviceManager
	{
		/// <summary>
		/// Returns a Relay with a given id.
		/// </summary>
		/// <returns>
		/// Relay or null if no relay was found with the given id.
		/// </returns>
		Relay GetRelayById(System.Guid id);
		
		/// <summary>
		/// Returns a Relay with a given name.
		/// </summary>
		/// <returns>
		/// Relay or null if no relay was found with the given name.
		/// </returns>
		Relay GetRelayByName(string name);
		
		/// <summary>
		/// Returns a list containing information about all available relays of a server.
		/// </summary>
		System.Collections.Generic.IList<DeviceInfo<Relay>> GetRelayInfoList();
		
		/// <summary>
		/// Opens a relay.
		/// Means: current flow will be disabled.
		/// </summary>
		void Open(Relay relay);
		
		/// <summary>
		/// Closes a relay.
		/// Means: current flow will be enabled.
		/// </summary>
		void Close(Relay relay);
		
		/// <summary>
		/// Returns the state of a given relay.
		/// Possible values are:
		/// State.On : Relay is closed. (current flow is enabled)
		/// State.Off : Relay is opened. (current flow is disabled)
		/// State.Unknown
		/// </summary>
		RelayState GetState(Relay relay);
	}
	// Interface for schedule manager.
	public  interface IScheduleManager : IDeviceManager
	{
		/// <returns>
		/// Schedule with the given id.
		/// </returns>
		Schedule GetScheduleById(System.Guid id);
		
		/// <summary>
		/// Get a specific schedule given by its name.
		/// </summary>
		/// <returns>
		/// Schedule with the given name.
		/// </returns>
		Schedule GetScheduleByName(string name);
		
		/// <returns>
		/// List containing all active schedules (task and recording schedules.
		/// </returns>
		System.Collections.Generic.IList<DeviceInfo<Schedule>> GetScheduleInfoList();
		
		/// <returns>
		/// True if the given schedule is currently active, else false.
		/// </returns>
		bool IsScheduleActive(Schedule schedule);
		
		/// <returns>
		/// Array containing all existing schedules (task and recording schedule).
		/// </returns>
		Schedule[] GetAllSchedules();
		
		/// <returns>
		/// Array containing all existing recording schedules.
		/// </returns>
		Schedule[] GetRecordingSchedules();
		
		/// <returns>
		/// Array containing all existing task schedules.
		/// </returns>
		Schedule[] GetTaskSchedules();
		
		/// <summary>
		/// Looks up by name rather than by the Schedule handle used by the other calls in this
		/// interface.
		/// </summary>
		System.Collections.Generic.IEnumerable<ScheduleStateTransition> GetScheduleStateTransitions(string scheduleName);
	}
	// Interface for sending mails
	public  interface ISendMail
	{
		/// <summary>
		/// Obtain the default MailProvider configured within the Server Configuration.
		/// </summary>
		/// <returns>
		/// Returns the default MailProvider object, or null.
		/// </returns>
		MailProvider GetMailProviderByDefault();
		/// <summary>
		/// Returns a provider that can be passed to the Mail overload taking a MailProvider.
		/// </summary>
		MailProvider GetMailProviderById(System.Guid id);
		/// <summary>
		/// Name-based counterpart of GetMailProviderById.
		/// </summary>
		MailProvider GetMailProviderByName(string name);
		
		/// <summary>
		/// Sends a mail using the mail provider configured as default within the server.
		/// </summary>
		/// <returns>
		/// Returns bool indicating if the mail was successfully sent.
		/// </returns>
		bool Mail(string receivers, string subject, string message);
		
		/// <summary>
		/// Sends a mail using the passed MailProvider.
		/// </summary>
		/// <returns>
		/// Returns bool indicating if the mail was successfully sent.
		/// </returns>
		bool Mail(MailProvider provider, string receivers, string subject, string message);
	}
	// Interface for sending notifications, by mail and by SMS
	public  interface ISendManager : ISendMail, ISendSms
	{
	}
	// Interface for sending SMS
	public  interface ISendSms
	{
		/// <summary>
		/// Obtain the default SmsProvider configured within the Server Configuration.
		/// </summary>
		/// <returns>
		/// Returns the default SmsProvider object, or null.
		/// </returns>
		SmsProvider GetSmsProviderByDefault();
		/// <summary>
		/// Returns a provider that can be passed to the Sms overload taking an SmsProvider.
		/// </summary>
		SmsProvider GetSmsProviderById(System.Guid id);
		/// <summary>
		/// Name-based counterpart of GetSmsProviderById.
		/// </summary>
		SmsProvider GetSmsProviderByName(string name);
		
		/// <summary>
		/// Sends an SMS using the SMS provider configured as default within the server.
		/// </summary>
		/// <returns>
		/// Returns bool indicating if SMS message was successfully sent.
		/// </returns>
		bool Sms(string numberReceiver, string message);
		
		/// <summary>
		/// Sends an SMS using the provider passed.
		/// </summary>
		/// <returns>
		/// Returns bool indicating if SMS message was successfully sent.
		/// </returns>
		bool Sms(SmsProvider provider, string numberReceiver, string message);
	}
	// Interface for sequences.
	public  interface ISequenceManager
	{
		/// <summary>
		/// Seeds are the definitions passed to DisplaySequence. Sequences are the running instances
		/// returned from DisplaySequence.
		/// </summary>
		SequenceSeed GetSequenceSeedByName(string name);
		/// <summary>
		/// Id-based counterpart of GetSequenceSeedByName.
		/// </summary>
		SequenceSeed GetSequenceSeedById(System.Guid id);
		/// <summary>
		/// Logical-number counterpart of the seed lookups by name and id.
		/// </summary>
		SequenceSeed GetSequenceSeedByLogicalNumber(int logicalNumber);
		/// <summary>
		/// Name of the seed definition, not of a running sequence.
		/// </summary>
		string GetSeedName(SequenceSeed seed);
		/// <summary>
		/// Inverse of GetSequenceSeedByLogicalNumber.
		/// </summary>
		int GetSeedLogicalNumber(SequenceSeed seed);
		/// <summary>
		/// Returns an array because one seed can be running as several sequences at once.
		/// </summary>
		Sequence[] GetSequenceByLogicalNumber(int logicalNumber);
		/// <summary>
		/// Returns an array, as one id can match several running sequences.
		/// </summary>
		Sequence[] GetSequenceById(System.Guid id);
		/// <summary>
		/// Returns an array, as one name can match several running sequences.
		/// </summary>
		Sequence[] GetSequenceByName(string name);
		/// <summary>
		/// Maps a running sequence back to its seed.
		/// </summary>
		SequenceSeed GetSeed(Sequence sequence);
		/// <summary>
		/// The control calls below act on a running Sequence handle, not on a seed.
		/// </summary>
		void Unload(Sequence sequence);
		/// <summary>
		/// Pauses playback of this running sequence.
		/// </summary>
		void Pause(Sequence sequence);
		/// <summary>
		/// Plays this running sequence backward.
		/// </summary>
		void PlayBackward(Sequence sequence);
		/// <summary>
		/// Steps this running sequence backward.
		/// </summary>
		void StepBackward(Sequence sequence);
		/// <summary>
		/// Plays this running sequence forward.
		/// </summary>
		void PlayForward(Sequence sequence);
		/// <summary>
		/// Steps this running sequence forward.
		/// </summary>
		void StepForward(Sequence sequence);
	}
	// Interface for Server API.
	public  interface IServerApi
	{
		/// <summary>
		/// Generic manager; the typed managers below return their own device types.
		/// </summary>
		IDeviceManager DeviceManager {get;}
		/// <summary>
		/// Camera manager; the dome camera manager below also implements this interface.
		/// </summary>
		ICameraManager CameraManager {get;}
		/// <summary>
		/// Dome camera manager, which also implements ICameraManager.
		/// </summary>
		IDomeCameraManager DomeCameraManager {get;}
		/// <summary>
		/// Input manager; the virtual input manager below also implements this interface.
		/// </summary>
		IInputManager InputManager {get;}
		/// <summary>
		/// Virtual input manager, which also implements IInputManager.
		/// </summary>
		IVirtualInputManager VirtualInputManager {get;}
		IRelayManager RelayManager {get;}
		IDecoderManager DecoderManager {get;}
		ISequenceManager SequenceManager {get;}
		IAnalogMonitorManager AnalogMonitorManager {get;}
		IRecorderManager RecorderManager {get;}
		ICompoundEventManager CompoundEventManager {get;}
		IScheduleManager ScheduleManager {get;}
		IMatrixManager MatrixManager {get;}
		ILogbook Logbook {get;}
		ISendManager SendManager {get;}
		IAlarmManager AlarmManager {get;}
		IEventManager EventManager {get;}
		ILicenseChecker LicenseChecker {get;}
	}
	// Interface to control the smart client content (the timeline).
	public  interface ITimelineManager
	{
		/// <summary>
		/// Stops playing the timeline.
		/// </summary>
		void PlayStop();
		
		/// <summary>
		/// Plays the timeline backwards.
		/// </summary>
		void PlayBackward();
		
		/// <summary>
		/// Plays the timeline forward.
		/// </summary>
		void PlayForward();
		
		/// <summary>
		/// Moves the timeline to the beginning of the recording.
		/// </summary>
		void PlayMoveToBegin();
		
		/// <summary>
		/// Moves the timeline to the end of the recording.
		/// </summary>
		void PlayMoveToEnd();
		
		/// <summary>
		/// Moves the timeline one frame backwards.
		/// </summary>
		void PlaySingleBackward();
		
		/// <summary>
		/// Moves the timeline one frame forward.
		/// </summary>
		void PlaySingleForward();
		
		/// <summary>
		/// Gives the current replay speed.
		/// </summary>
		/// <returns>
		/// A double value of the current replay speed.
		/// If the value is negative, the timeline is playing
		/// backwards.
		/// </returns>
		double GetPlaySpeed();
		
		/// <summary>
		/// Sets the replay speed.
		/// If the value is negative, the timeline is playing
		/// backwards.
		/// </summary>
		void SetPlaySpeed(double value);
		
		/// <summary>
		/// Sets the current position to the given timestamp.
		/// The position is UTC.
		/// </summary>
		void SetCurrentPosition(System.DateTime position);
		
		/// <summary>
		/// Gives the current timestamp. (UTC)
		/// </summary>
		/// <returns>
		/// DateTime object of the current timestamp.
		/// </returns>
		System.DateTime GetCurrentPosition();
	}
	// Interface for virtual input manager.
	public  interface IVirtualInputManager : IInputManager, IDeviceManager
	{
		/// <summary>
		/// Typed as VirtualInput, so the result can be passed to SwitchOn, SwitchOff and SendData.
		/// </summary>
		VirtualInput GetVirtualInputById(System.Guid id);
		/// <summary>
		/// Name-based counterpart of GetVirtualInputById.
		/// </summary>
		VirtualInput GetVirtualInputByName(string name);
		/// <summary>
		/// Looks up by input number, a separate integer from the Guid id.
		/// </summary>
		VirtualInput GetVirtualInputByNumber(int inputNr);
		/// <summary>
		/// Lists only virtual inputs, each typed as VirtualInput.
		/// </summary>
		System.Collections.Generic.IList<DeviceInfo<VirtualInput>> GetVirtualInputInfoList();
		
		/// <summary>
		/// Virtual inputs are switched by the caller. The base IInputManager only reads input
		/// state.
		/// </summary>
		void SwitchOn(VirtualInput input);
		/// <summary>
		/// Counterpart of SwitchOn.
		/// </summary>
		void SwitchOff(VirtualInput input);
		/// <summary>
		/// The params array allows any number of strings, including none; the alarm id is a
		/// caller-supplied long.
		/// </summary>
		void SendData(VirtualInput input, long externalAlarmId, params string[] dataString);
	}
	/// <summary>
	/// The state of a physical or virtual input.
	/// </summary>
	[Serializable]
	public enum InputState
	{
		/// <summary>
		/// On is pinned to zero and Off and Unknown follow by position, matching RelayState. The
		/// type is serializable, so reordering or inserting members changes the numbers seen by
		/// anything that stored or transmitted them.
		/// </summary>
		On = 0,
		Off,
		Unknown
	}
	/// <summary>
	/// Members are listed in an order that does not match RecordingType, so a RecordingType cannot
	/// be cast to a RecordingMode by number. Alarm is pinned to zero and the rest follow by
	/// position, so inserting a member in the middle shifts every later value.
	/// </summary>
	public enum RecordingMode
	{
		/// <summary>
		/// Holds recording alarm information.
		/// </summary>
		Alarm = 0,
		
		/// <summary>
		/// Holds recording continuous information.
		/// </summary>
		Continous,
		
		/// <summary>
		/// Holds recording motion information.
		/// </summary>
		Motion,
		
		/// <summary>
		/// Holds no recording information.
		/// </summary>
		None,
		
		/// <summary>
		/// Holds recording manual information.
		/// </summary>
		Manual,
		
		/// <summary>
		/// Holds recording pre-alarm information.
		/// </summary>
		Prealarm,
	}
	/// <summary>
	/// Specifies the mode of recording.
	/// </summary>
	/// <seealso cref="ICameraManager.StartRecording"/>
	public enum RecordingType
	{
		/// <summary>
		/// Alarm recording
		/// </summary>
		Alarm,
		
		/// <summary>
		/// Manual recording.
		/// </summary>
		Manual
	}
	/// <summary>
	/// The state of a relay.
	/// </summary>
	[Serializable]
	public enum RelayState
	{
		/// <summary>
		/// The state of the relay in on, which means it is closed.
		/// </summary>
		On = 0,
		
		/// <summary>
		/// The state of the relay is off, which means it is open.
		/// </summary>
		Off,
		
		/// <summary>
		/// The state of the relay is unknown, while schedule not processed.
		/// </summary>
		Unknown
	}
	/// <summary>
	/// Informs if state transition type is active or inactive.
	/// </summary>
	[Serializable]
	public enum ScheduleStateTransitionType
	{
		/// <summary>
		/// Inactive is pinned to zero, so a default-initialised value of this type reads as
		/// Inactive rather than Active.
		/// </summary>
		Inactive = 0,
		Active
	}
}
namespace Ixdalin.Vms.SDK.Internal
{
	// Internal interface for processing alarm events.
	internal  interface IAlarmReceiver
	{
		/// <summary>
		/// Returns the alarm event.
		/// </summary>
		void OnAlarm(AlarmData alarmData);
	}
	// Internal interface for processing events.
	internal  interface IEventReceiver
	{
		/// <summary>
		/// Returns the occurred event.
		/// </summary>
		void OnEvent(EventData eventData);
	}
	// Internal interface for getting the server address.
	internal  interface IServerAddress
	{
		/// <summary>
		/// Returns the address as a plain string.
		/// </summary>
		string GetMainServerAddress();
	}
	// Internal interface for returning the server Id.
	internal  interface IServerIdentifier
	{
		/// <summary>
		/// Returns the server id as a Guid.
		/// </summary>
		System.Guid GetServerId();
	}
}
