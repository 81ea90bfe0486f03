/*
 * Delegate types give fixed signatures for native entry points. Each takes a JNI environment
 * pointer and a class or object handle, then zero to two primitive or handle arguments, and
 * returns void, a primitive or a handle.
 */
using System;

internal delegate void _JniMarshal_PPD_V (IntPtr jnienv, IntPtr klass, Double p0);

internal delegate void _JniMarshal_PPF_V (IntPtr jnienv, IntPtr klass, Single p0);

internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, Int32 p0);

internal delegate void _JniMarshal_PPJI_V (IntPtr jnienv, IntPtr klass, Int64 p0, Int32 p1);

internal delegate void _JniMarshal_PPJ_V (IntPtr jnienv, IntPtr klass, Int64 p0);

internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);

internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);

internal delegate Double _JniMarshal_PP_D (IntPtr jnienv, IntPtr klass);

internal delegate Single _JniMarshal_PP_F (IntPtr jnienv, IntPtr klass);

internal delegate Int32 _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);

internal delegate Int64 _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);

/// <summary>
/// Pair and Trio cast their getter callbacks to this shape: a handle comes in, and a handle goes
/// out.
/// </summary>
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
