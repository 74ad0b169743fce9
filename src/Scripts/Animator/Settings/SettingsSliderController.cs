/*
 * Binds a slider to either the ambient screen brightness or the PET monitor brightness. Start
 * records a baseline from the HDRP volume's ColorAdjustments colour filter or from the monitor
 * material's _Brightness. It then positions the slider from the stored value and applies it. The
 * slider acts as an offset from 0.5, so the middle position leaves the baseline unchanged, and
 * Save applies the value and stores it as text.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.UI;

public class SettingsSliderController : MonoBehaviour
{
    public Slider slider;
    public Properties.SettingsPropName propName;
    public PetMonitor petMonitor;
    public Volume myGlobalVolume;

    private GameController gameController;
    private Properties props;
    /// <summary>
    /// Captured once in Start; each update offsets from these baselines and not from the current
    /// value, so repeated saves do not add up.
    /// </summary>
    private Color origColorFilterValue;
    private float origMonitorBrightness;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        petMonitor = FindObjectOfType<PetMonitor>();
        props = gameController.props;
        InitOrigValues();
        SetSlider(props.GetMachineProp(propName));
        UpdateSliderChanges();
    }

    private void InitOrigValues()
    {
        switch (propName)
        {
            case Properties.SettingsPropName.SCREEN_BRIGHTNESS:
                Debug.Log("looking for profile ColorAdjustments");
                if (myGlobalVolume.profile.TryGet<ColorAdjustments>(out ColorAdjustments colorAdjustmentsPost))
                {
                    origColorFilterValue = colorAdjustmentsPost.colorFilter.value;
                }
                break;

            case Properties.SettingsPropName.MONITOR_BRIGHTNESS:
                // Stays 0 when GetPetMonitorMaterial returns null, for example on a machine other
                // than the PET.
                origMonitorBrightness = 0.0f;
                Material material = GetPetMonitorMaterial();
                if (material != null)
                {
                    origMonitorBrightness = material.GetFloat("_Brightness");
                }
                break;

            default:
                break;
        }
    }

    private void SetSlider(string sliderProperty)
    {
        float sliderValue = GetSliderProperty(sliderProperty);
        // -99 marks a missing or unparsable value, and the slider then centres at 0.5; a stored
        // "0.7" sets it to 0.7.
        slider.value = sliderValue == -99 ? 0.5f : sliderValue;
    }

    private float GetSliderProperty(string sliderProperty)
    {
        if (sliderProperty != null && sliderProperty.Trim().Length > 0)
        {
            // float.TryParse and float.ToString in Save both use the current culture, so the
            // stored text reads back the same on the same system.
            if (float.TryParse(sliderProperty, out float sliderValue))
            {
                return sliderValue;
            }
        }
        return -99;
    }

    public void Save()
    {
        UpdateSliderChanges();
        props.SetMachineProp(propName, slider.value.ToString());
    }

    private void UpdateSliderChanges()
    {
        switch (propName)
        {
            case Properties.SettingsPropName.SCREEN_BRIGHTNESS:
                UpdateAmbientLight();
                break;

            case Properties.SettingsPropName.MONITOR_BRIGHTNESS:
                UpdateMonitorBrightness();
                break;

            default:
                break;
        }
    }

    private void UpdateAmbientLight()
    {
        // With the slider at 0.7 the offset is 0.2, so 0.2 is subtracted from each RGB channel of
        // the baseline filter; alpha is set to 1.
        float colorOffsetValue = slider.value - 0.5f;
        if (myGlobalVolume.profile.TryGet<ColorAdjustments>(out ColorAdjustments colorAdjustments))
        {
            colorAdjustments.colorFilter.value = new Color(origColorFilterValue.r - colorOffsetValue, origColorFilterValue.g - colorOffsetValue, origColorFilterValue.b - colorOffsetValue, 1f);
        }
    }

    private void UpdateMonitorBrightness()
    {
        Material material = GetPetMonitorMaterial();

        if (material)
        {
            // The offset is halved, so the slider's 0 and 1 map to baseline -0.25 and +0.25.
            float brightnessOffset = (slider.value - 0.5f) / 2;
            material.SetFloat("_Brightness", origMonitorBrightness + brightnessOffset);
        }
    }

    private Material GetPetMonitorMaterial()
    {
        if (props.IsMachinePet2001_8() && petMonitor)
        {
            // sharedMaterial is the material asset itself, so the change reaches every renderer
            // that uses it.
            return petMonitor.gameObject.GetComponent<Renderer>().sharedMaterial;
        }
        return null;
    }
}
