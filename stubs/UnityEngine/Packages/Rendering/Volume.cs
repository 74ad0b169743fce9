// Stand-in for Unity's volume framework (UnityEngine.Rendering, HDRP's ColorAdjustments): keeps the settings, renders nothing.
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public class Volume : MonoBehaviour
    {
        VolumeProfile profileRef;

        // Unity makes a profile for the volume when it has none.
        public VolumeProfile profile
        {
            get { return profileRef ?? (profileRef = new VolumeProfile()); }
            set { profileRef = value; }
        }
    }

    public class VolumeProfile
    {
        readonly List<VolumeComponent> components = new List<VolumeComponent>();

        // Host: puts a component (ColorAdjustments, say) into the profile.
        public T Add<T>() where T : VolumeComponent, new()
        {
            T component = new T();
            components.Add(component);
            return component;
        }

        public bool TryGet<T>(out T component) where T : VolumeComponent
        {
            component = (T)components.Find(c => c is T);
            return component != null;
        }
    }

    public class VolumeComponent
    {
    }

    public class ColorParameter
    {
        public Color value;

        public ColorParameter(Color value)
        {
            this.value = value;
        }
    }
}

namespace UnityEngine.Rendering.HighDefinition
{
    public class ColorAdjustments : VolumeComponent
    {
        public ColorParameter colorFilter = new ColorParameter(Color.white);
    }
}
