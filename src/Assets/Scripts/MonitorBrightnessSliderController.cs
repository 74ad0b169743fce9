/*
 * Binds a UI slider to one stored machine setting and, for monitor brightness, applies it to the
 * shader float _Brightness on the active machine's monitor material. Start finds the monitors,
 * captures the material's starting brightness, loads the stored value into the slider and applies
 * it. Save applies the current slider value and writes it back as a string.
 */
using UnityEngine;
using UnityEngine.UI;

public class MonitorBrightnessSliderController : MonoBehaviour {
    public Slider slider;
    public Properties.SettingsPropName propName;
    public Monitor monitor;
    private PetMonitor petMonitor;
    private GameController gameController;
    private Properties props;
    public float origMonitorBrightness;


    void Start() {
        gameController = FindObjectOfType<GameController>();
        // When several Monitor objects are active, the last one returned wins.
        foreach (var mon in FindObjectsOfType<Monitor>()) {
            if (mon.gameObject.activeSelf) { monitor = mon; }
        }
        petMonitor = FindObjectOfType<PetMonitor>();
        props = gameController.props;
        InitOrigValues();        
        SetSlider(props.GetMachineProp(propName));
        UpdateSliderChanges();
    }
    
    private void InitOrigValues() {
        if (propName == Properties.SettingsPropName.MONITOR_BRIGHTNESS) {
            origMonitorBrightness = 0f;
            Material mat = GetPetMonitorMaterial();
            if (mat != null) {
                origMonitorBrightness = mat.GetFloat("_Brightness");
            }
        }
    }

    private void SetSlider(string sliderProperty) {
        var propFloatValue = GetSliderProperty(sliderProperty);
        // -99 marks a missing or unparsable stored value, which falls back to the middle position
        // 0.5.
        slider.value = propFloatValue != -99f ? propFloatValue : 0.5f;
    }

    private float GetSliderProperty(string sliderProperty) {
        if (sliderProperty != null && sliderProperty.Trim().Length > 0) {
            if (float.TryParse(sliderProperty, out float propFloat)) {
                return propFloat;
            }
        }
        return -99f;
    }

    public void Save() {
        UpdateSliderChanges();        
        props.SetMachineProp(propName, slider.value.ToString());
    }

    private void UpdateSliderChanges() {
        if (propName == Properties.SettingsPropName.MONITOR_BRIGHTNESS) {
            UpdateMonitorBrightness();
        }
    }

    private void UpdateMonitorBrightness() {
        Material mat = GetPetMonitorMaterial();
        if (mat) {
            // The offset is centred on 0.5 and spans -0.9 to +0.9 around the captured base: slider
            // 0.75 gives 0.25 * 1.8 = +0.45, and slider 0 gives -0.9.
            float add = (slider.value - 0.5f) * 1.8f;
            // Writing sharedMaterial changes every renderer that uses this material, and the base
            // stays fixed, so repeated saves do not add up.
            mat.SetFloat("_Brightness", origMonitorBrightness + add);
        }
    }

    private Material GetPetMonitorMaterial() {
        if ((props.IsMachinePet2001_8()) && (petMonitor)) {
            return petMonitor.gameObject.GetComponent<Renderer>().sharedMaterial;
        } else if ((props.IsMachineC64()) && (monitor)) {
            return monitor.gameObject.GetComponent<Renderer>().sharedMaterial;
        } else {
            return null;
        }
    }
}
