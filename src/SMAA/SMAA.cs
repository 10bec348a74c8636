using UnityEngine;

namespace Smaa
{
    /// <summary>
    /// Values run 0-4 in order, so a default preset is Low. Custom means caller-supplied settings
    /// rather than a fixed preset.
    /// </summary>
    public enum QualityPreset
    {
        /// <summary>
        /// SMAA Low preset.
        /// </summary>
        Low,

        /// <summary>
        /// SMAA Medium preset.
        /// </summary>
        Medium,

        /// <summary>
        /// SMAA High preset.
        /// </summary>
        High,

        /// <summary>
        /// SMAA Ultra preset.
        /// </summary>
        Ultra,

        /// <summary>
        /// Custom settings.
        /// </summary>
        Custom
    }

    /// <summary>
    /// Luma starts at 1, so Color is 2 and Depth is 3. No member is 0, so a default
    /// EdgeDetectionMethod is not a named method.
    /// </summary>
    public enum EdgeDetectionMethod
    {
        /// <summary>
        /// Luminance-based edge detection method (fast).
        /// </summary>
        Luma = 1,

        /// <summary>
        /// Color-based edge detection method (medium).
        /// </summary>
        Color,

        /// <summary>
        /// Depth-based edge detection method (not recommended).
        /// </summary>
        /// <remarks>
        /// The depth-based edge detection is provided only as a flexibility feature. 
        /// It's not a recommended one because it relies so much on fragile heuristics 
        /// that nearly ruin any advantage compared to the high-quality luminance or color 
        /// detection methods, while showing terrible performance due to the requirement 
        /// of processing the whole scene twice. This edge detection method requires 
        /// inputs/textures computed on the frame buffer that contain linear depth.
        /// </remarks>
        Depth
    }

    /// <summary>
    /// Off is 0, so a default DebugPass runs the effect with no debug view.
    /// </summary>
    public enum DebugPass
    {
        /// <summary>
        /// Don't show any debug output and run the effect normally.
        /// </summary>
        Off,

        /// <summary>
        /// Edge Detection debug view.
        /// </summary>
        Edges,

        /// <summary>
        /// Blend weights pass debug view.
        /// </summary>
        Weights
    }

    /// <summary>
    /// Auto is 0, so a default HDRMode follows the camera. On and Off force the buffer mode when
    /// the camera setting does not match the real target.
    /// </summary>
    public enum HDRMode
    {
        /// <summary>
        /// Detect from the camera settings.
        /// </summary>
        /// <remarks>
        /// If the Camera is set to render in HDR, then the shader will switch to LDR, otherwise it will assume 
        /// that the post effect chain is already in LDR and keep the current mode (concept taken from PostFXStack).
        /// 
        /// If the camera doesn't have HDR enabled but the actual rendering is done in HDR (i.e: you're rendering
        /// to a target with the appropriate format and manually calling the Render function while the camera is
        /// disabled) then you should tell the shader to remain in HDR mode by forcing the HDR mode to On.
        /// </remarks>
        Auto,

        /// <summary>
        /// The effect is being applied on a high dynamic range buffer.
        /// </summary>
        On,

        /// <summary>
        /// The effect is being applied on a low dynamic range buffer.
        /// </summary>
        Off
    }
}
