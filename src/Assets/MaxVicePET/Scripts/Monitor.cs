/*
 * Shows frames from a named shared-memory block on this object's screen texture. The component
 * creates the block itself in Awake. Once per frame, FixedUpdate reads a four-word header; Update
 * repeats that read if it found nothing new. When the fourth word, a frame counter, has changed,
 * the whole buffer is copied and a Burst job turns it into colors. LateUpdate then finishes the
 * job and uploads the result. The first frame whose pixel differs from a reset color starts the
 * screen glow effects, and the controller's power flags decide whether reading, drawing, the
 * lights and the LED are active.
 */
using System;
using System.IO.MemoryMappedFiles;
using UnityEngine;
using System.Security.Permissions;
using System.Collections;
using Unity.Jobs;
using Unity.Collections;
using Unity.Burst;

public class Monitor : MonoBehaviour {

	public GameController gameController;
	public Light lightComponent;
	public Light screenOnLight;
	public Light screenOnLightReverse;
	public GameObject screenGlass;
    public GameObject powerLed;

	/// <summary>
	/// Copies of the first three header words, updated on every read. This class sizes its buffers
	/// from SetupMonitor, not from these values.
	/// </summary>
	public uint machineClass;
	public uint sharedScreenHeight;
	public uint sharedScreenWidth;

    /// <summary>
    /// Frame counter taken from the fourth header word. A value that differs from lastSignal is
    /// what marks a new frame.
    /// </summary>
    private int signal;
    private int lastSignal;
    public int refreshCounter = 0;
    /// <summary>
    /// Counts consecutive reads in which the counter is unchanged and non-zero. Once it passes 100,
    /// a malfunction message is shown.
    /// </summary>
    public int noSignalCounter = 0;

    /// <summary>
    /// Counter value and real time at the first visible frame. SwitchPower uses them to log the
    /// frame rate.
    /// </summary>
    private int firstVisibleSignal;
    private float signalCounterStartTime;
    private float signalCounterEndTime;
    private int viceFrameCounter;
    private int unityFrameCounter;

	public float origScrGlassSmoothnessIntensity;
	protected bool screenAmbientLight = false;

	protected static readonly int SURFACE_BYTES_PER_PIXEL = 4;
	/// <summary>
	/// Default size. Subclasses replace it in SetupMonitor before any buffer or the texture is
	/// created.
	/// </summary>
	protected int WIDTH = 384;
	protected int HEIGHT = 272;
	protected int PIXEL_COUNT;

	protected static readonly string SHARED_MEM_NAME = "VICE_IOI_VIDEO_OUTPUT";
	protected static readonly int SHARED_MEM_SIZE = 2471940;

	protected Color32[] pixels;
	/// <summary>
	/// These are static, so all Monitor instances share one texture, mapping and accessor, and each
	/// instance's Awake or Start overwrites them.
	/// </summary>
	protected static Texture2D texture;
	protected bool sharedMemAttached = false;
	protected static MemoryMappedFile memoryMappedFile;
	protected static MemoryMappedViewAccessor accessor;
	protected uint[] sharedMemIn;
	/// <summary>
	/// Stays all zeros. Writing it over the buffer clears both the header and the pixels.
	/// </summary>
	protected uint[] sharedMemClear;
	private bool textureEnabled;

	public bool firstSignalDetected = false;
	/// <summary>
	/// Pixel at index 4 from the last comparison. It starts as firstPixelResetSignal and is checked
	/// on each uploaded frame until the first change is found.
	/// </summary>
	public Color32 firstPixelSignal;
    public Color32 firstPixelResetSignal;

	private void Awake()
	{
		memReadStarted = false;
        memReadNoDataYet = true;
        textureEnabled = false;
        // The screen renderer starts hidden. SetMainTextureVisibility turns it on once power and
        // shared memory allow it.
        this.GetComponent<Renderer>().enabled = textureEnabled;
        // SetupMonitor must run first: it sets firstPixelResetSignal, which ResetFirstPixelSignal
        // copies, and WIDTH and HEIGHT, which Start uses to size the texture.
        SetupMonitor();
        ResetFirstPixelSignal();

		// Kept so that SetUpScreenOnEffects(false) can restore the glass after it has been set to
		// zero.
		origScrGlassSmoothnessIntensity = screenGlass.GetComponent<Renderer>().material.GetFloat("_SmoothnessIntensity");
	}

	public virtual void SetupMonitor()
	{
		WIDTH = 384;
		HEIGHT = 272;
		PIXEL_COUNT = WIDTH * HEIGHT;
		pixels = new Color32[PIXEL_COUNT];
		sharedMemIn = new uint[PIXEL_COUNT];
		sharedMemClear = new uint[PIXEL_COUNT];
		firstPixelResetSignal = new Color32(1, 0, 0, 0);
		// If attaching fails, the flag stays false, every shared-memory read and write is skipped
		// and the screen renderer stays off.
		sharedMemAttached = AttachSharedMemory();
	}

	public virtual void ResetFirstPixelSignal()
	{
		firstSignalDetected = false;
		firstPixelSignal = firstPixelResetSignal;
		noSignalCounter = 0;
	}

	private void Start() {
		texture = new Texture2D(WIDTH, HEIGHT);
		GetComponent<Renderer>().material.SetTexture("Screen_Texture", texture);
		Debug.Log("Created Monitor Texture (" + WIDTH + ", " + HEIGHT + ")");
		ClearScreenPixels();

		readPixelsJob = new ReadPixelsJob();
    }

	private void FixedUpdate()
	{
		// memReadStarted is cleared only in LateUpdate, so at most one read starts here per
		// rendered frame, even when FixedUpdate runs several times.
		if (!memReadStarted) {
			memReadStarted = true;
			memReadNoDataYet = true;
			UpdateTextureFromSharedCanvas();
		}
	}

	private void Update() {
		unityFrameCounter++;

		// Repeats the read while the last one found an unchanged counter, which gives the writer a
		// second chance within the same frame.
		if (memReadNoDataYet) {
			UpdateTextureFromSharedCanvas();
		}

		SetMainTextureVisibility();
	}

	private void LateUpdate() {
		// The job is completed and uploaded only while the monitor has power. Reads are also
		// skipped without power, so no job is left pending.
		if (gameController.machineState.monitorPowerOn) {
			LateUpdateTextureFromSharedCanvas();
		}
        // Re-arms the single FixedUpdate read for the next frame.
        memReadStarted = false;
        UpdateAmbientLights ();
        UpdatePowerLed();
	}

	public void SwitchPower (bool powerStateTo) {
		Debug.Log ("Monitor - SwitchPower to " + powerStateTo);
		if (!powerStateTo) {
			signalCounterEndTime = Time.realtimeSinceStartup;

			// Average frame rate since the first visible frame: for example, a counter at 3000
			// with a first value of 0, over 60 s, gives 50 Hz.
			int count = (signal - firstVisibleSignal);
			float countTimeLapsed = (signalCounterEndTime - signalCounterStartTime);
			Debug.Log("signalCount was " + count);
			Debug.Log("signalCountTimeLapsed: " + countTimeLapsed);
			Debug.Log ("Calculated as " + (count/countTimeLapsed) + " Hz");


		}
		gameController.machineState.monitorPowerOn = powerStateTo;


		// The shared buffer is cleared whichever way power goes. The local pixels and glow effects
		// are reset only when power goes off.
		ClearSharedCanvasAndResetScreen (powerStateTo);
	}

	public void SetReceiveShadows(bool enable) {
		gameObject.GetComponent<Renderer>().receiveShadows = !enable;
	}

	private void ClearScreenPixels() {
		Color32 blackOpaquePixel = new Color32(0, 0, 0, 255);
		
		for (int i = 0; i < PIXEL_COUNT; i++) {
			pixels[i] = blackOpaquePixel;
		}
		// pixels is used only for this black fill. Frames are uploaded directly from the job's
		// native array.
		texture.SetPixels32(pixels);
		texture.Apply();
	}

	public void ClearSharedCanvasAndResetScreen (bool powerStateTo) {
		ResetFirstPixelSignal();
		gameController.EraseInfoText("- Computer malfunction, please turn the power OFF and ON again -");

		// Clear memory
		if (sharedMemAttached && accessor.CanWrite) {
			// Zeroing sets the header counter to 0. The no-signal check ignores 0, so a cleared
			// buffer does not raise the malfunction message.
			accessor.WriteArray(0, sharedMemClear, 0, PIXEL_COUNT);
			Debug.Log(" -- SharedCanvas cleared -- ");
		}

		if (!powerStateTo) {
			ClearScreenPixels();
			SetUpScreenOnEffects(false);
			Debug.Log(" -- Screen cleared -- ");
		}
	}

	public virtual bool IsMonitorScreenEnabled() {
		return (gameController.machineState.monitorPowerOn && sharedMemAttached);
	}

	private void UpdatePowerLed()
	{
		if (powerLed) {
			powerLed.SetActive (gameController.machineState.monitorPowerOn);
		}
	}

    private void UpdateTextureFromSharedCanvas() {
        if (!gameController.machineState.monitorPowerOn || !gameController.machineState.machinePowerOn || !sharedMemAttached) { return; }
        if (!accessor.CanRead) { return; }
        // Only the four header words are read at first, so the full copy happens only when the
        // counter has moved.
        accessor.ReadArray(0, sharedMemIn, 0, 4);

        machineClass = sharedMemIn[0];
        sharedScreenHeight = sharedMemIn[1];
        sharedScreenWidth = sharedMemIn[2];
        signal = (int)sharedMemIn[3];


		if (signal != lastSignal) {
			memReadNoDataYet = false;
			// The read starts at offset 0, so the first four entries are the header words and the
			// real pixels start at index 4.
			accessor.ReadArray(0, sharedMemIn, 0, PIXEL_COUNT);

			// The NativeArray constructor copies sharedMemIn, so the job works on its own
			// snapshot. Both TempJob arrays are disposed in LateUpdateTextureFromSharedCanvas.
			readPixelsJob.dataIn = new NativeArray<uint>(sharedMemIn, Allocator.TempJob);

			nativeArrayPixels = new NativeArray<Color32>(PIXEL_COUNT, Allocator.TempJob, NativeArrayOptions.UninitializedMemory);

			readPixelsJob.pixels = nativeArrayPixels;

			readPixelsJobHandle = readPixelsJob.Schedule();

			// Starts the batched job now so it can run on a worker thread until LateUpdate
			// completes it.
			JobHandle.ScheduleBatchedJobs();
		}

		if (signal == lastSignal && signal != 0) {
			noSignalCounter++;
			// This counts reads, not frames. A stale counter is read in FixedUpdate and again in
			// Update, so 101 consecutive stale reads raise the message.
			if (noSignalCounter > 100) {
				Debug.Log ("NO SIGNAL!! signal = " + signal);
				gameController.SetInfoText ("- Computer malfunction, please turn the power OFF and ON again -");
				noSignalCounter = 0;
			}
		} else {
			noSignalCounter = 0;
		}

		lastSignal = signal;
    }

	private void LateUpdateTextureFromSharedCanvas()
	{
		// The job must finish before its arrays are read or disposed. Completing a default,
		// unscheduled handle returns at once.
		readPixelsJobHandle.Complete();

		// This is false when no job has been scheduled since the last Dispose, so only fresh
		// frames are uploaded and compared.
		if (nativeArrayPixels.IsCreated) {
			if (gameController.machineState.machinePowerOn) {
				texture.SetPixels32 (nativeArrayPixels.ToArray ());
				texture.Apply ();
			}

			refreshCounter++;
			viceFrameCounter++;

			if (!firstSignalDetected && gameController.machineState.machinePowerOn) {
				// Index 4 is the first entry past the header. Any change in red, green or blue
				// from the reset color counts as the first picture; alpha is ignored.
				if (firstPixelSignal.r != nativeArrayPixels[4].r || firstPixelSignal.g != nativeArrayPixels[4].g || firstPixelSignal.b != nativeArrayPixels[4].b) {
					firstSignalDetected = true;
					signalCounterStartTime = Time.realtimeSinceStartup;
					firstVisibleSignal = signal;
					viceFrameCounter = 0;
					unityFrameCounter = 0;
					firstPixelSignal = nativeArrayPixels[4];

					StartCoroutine (DelayedScreenEffectsOn ());
				}
			}

			// Both TempJob allocations are released in the same frame they are created, which
			// keeps them within their short allowed lifetime.
			readPixelsJob.dataIn.Dispose();
			nativeArrayPixels.Dispose();
		}

	}

    private void SetUpScreenOnEffects (bool on) {
		if (screenOnLight)
			screenOnLight.enabled = on;
		if (screenOnLightReverse)
			screenOnLightReverse.enabled = on;
		SetReceiveShadows (!on);
		// Glass smoothness drops to 0 while the screen glows and returns to its stored value when
		// the screen is off.
		screenGlass.GetComponent<Renderer>().material.SetFloat("_SmoothnessIntensity", on ? 0.0f : origScrGlassSmoothnessIntensity );
    }

    protected bool AttachSharedMemory() {
		try {
			// CreateNew throws if a mapping with this name already exists. The exception is logged
			// and the monitor then runs without shared memory.
			memoryMappedFile =
				MemoryMappedFile.CreateNew(SHARED_MEM_NAME, SHARED_MEM_SIZE);
			accessor = memoryMappedFile.CreateViewAccessor();
		} catch (System.Exception e) {
			Debug.Log("Monitor - MemoryMappedFile creation failed. " + e);
			return false;
		}
		Debug.Log ("Monitor - MemoryMappedFile Created");

		return true;
    }

	private void SetMainTextureVisibility() {
		var shouldBeOn = IsMonitorScreenEnabled ();
		if (textureEnabled != shouldBeOn) {
			textureEnabled = shouldBeOn;
			GetComponent<Renderer> ().enabled = textureEnabled;
		}
	}

	private void OnDestroy()
	{
		sharedMemAttached = false;
		DisposeSharedMemory();
	}

	private void DisposeSharedMemory() {
		Debug.Log ("Monitor - Dispose Shared Memory");
		if (accessor != null)
		{
			accessor.Dispose();
		}
		if (memoryMappedFile != null)
		{
			memoryMappedFile.Dispose();
		}
	}

    private void UpdateAmbientLights()
    {
		bool monitorShouldBeLit = gameController.machineState.monitorPowerOn && gameController.machineState.machinePowerOn;
		// On the change to lit, the light turns on after a 0.1 s delay. When power drops, it turns
		// off at once.
		if (!screenAmbientLight & monitorShouldBeLit)
        {
			screenAmbientLight = monitorShouldBeLit;
			StartCoroutine (DelayedAmbientLightOn ());

        }
		else if (!monitorShouldBeLit) {
			screenAmbientLight = false;
			if (lightComponent) {
				lightComponent.enabled = false;
			}
		}
    }
		
	IEnumerator DelayedScreenEffectsOn() {
		// Delay screen on effects until the scene has changed enough from the original texture
		yield return new WaitWhile(() => !gameController.machineState.machinePowerOn || !gameController.machineState.monitorPowerOn);

		yield return new WaitWhile (() => {
			// Check if sufficient changes to the screen
			Color p1, p2, p3, p4;
			p1 = texture.GetPixel(20, 20);
			p2 = texture.GetPixel(60, 60);
			p3 = texture.GetPixel(100, 100);
			p4 = texture.GetPixel(200, 200);

			// Averages 12 channel values across four sample pixels. For example, four pixels at
			// (0.3, 0.3, 0.3) give 3.6 / 3 / 4 = 0.3, which is not below 0.26, so the wait ends.
			bool stillSmall = (((p1.r + p1.g + p1.b + p2.r + p2.g + p2.b + p3.r + p3.g + p3.b + p4.r + p4.g + p4.b) / 3f) / 4f < 0.26f);

			return stillSmall;
		
		});

		SetUpScreenOnEffects (true);
	}

	IEnumerator DelayedAmbientLightOn() {
		yield return new WaitForSeconds(0.1f);
		if (lightComponent) {
			// The flag is read after the delay, so if power dropped in the meantime the light
			// stays off.
			lightComponent.enabled = screenAmbientLight;
		}
	}

	[BurstCompile]
	private struct ReadPixelsJob : IJob
	{
		[ReadOnly]
		public NativeArray<uint> dataIn;

		[WriteOnly]
		public NativeArray<Color32> pixels;

		public void Execute() {
			byte a = 255;
			int i = 0;
			foreach (var d in dataIn) {
				// Each uint holds red in its low byte, then green, then blue. The top byte is
				// dropped and alpha is forced opaque: for example, 0x00112233 gives (0x33, 0x22,
				// 0x11, 255).
				pixels [i++] = new Color32 ((byte)d, (byte)(d >> 8), (byte)(d >> 16), a);
			}
		}

	}

	/// <summary>
	/// memReadStarted limits FixedUpdate to one read per frame. memReadNoDataYet records that no
	/// changed frame has been scheduled since that read.
	/// </summary>
	private bool memReadStarted;
    private bool memReadNoDataYet;

	// Job/Async vars
	private ReadPixelsJob readPixelsJob;
	JobHandle readPixelsJobHandle;
	private NativeArray<Color32> nativeArrayPixels;

}
