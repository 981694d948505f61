internal delegate void _JniMarshal_PPF_V (nint jnienv, nint klass, float p0);
internal delegate void _JniMarshal_PPIC_V (nint jnienv, nint klass, int p0, char p1);
internal delegate void _JniMarshal_PPIIIIII_V (nint jnienv, nint klass, int p0, int p1, int p2, int p3, int p4, int p5);
internal delegate void _JniMarshal_PPIIIII_V (nint jnienv, nint klass, int p0, int p1, int p2, int p3, int p4);
internal delegate void _JniMarshal_PPIII_V (nint jnienv, nint klass, int p0, int p1, int p2);
internal delegate int _JniMarshal_PPII_I (nint jnienv, nint klass, int p0, int p1);
internal delegate nint _JniMarshal_PPII_L (nint jnienv, nint klass, int p0, int p1);
internal delegate void _JniMarshal_PPII_V (nint jnienv, nint klass, int p0, int p1);
/// <summary>
/// An L argument arrives as an nint JNI reference rather than a managed object, and a Z return
/// comes back as a C# bool; here the arguments run int, reference, reference, int.
/// </summary>
internal delegate bool _JniMarshal_PPILLI_Z (nint jnienv, nint klass, int p0, nint p1, nint p2, int p3);
internal delegate int _JniMarshal_PPIL_I (nint jnienv, nint klass, int p0, nint p1);
internal delegate nint _JniMarshal_PPIL_L (nint jnienv, nint klass, int p0, nint p1);
internal delegate bool _JniMarshal_PPIL_Z (nint jnienv, nint klass, int p0, nint p1);
internal delegate int _JniMarshal_PPIZZ_I (nint jnienv, nint klass, int p0, bool p1, bool p2);
internal delegate void _JniMarshal_PPIZ_V (nint jnienv, nint klass, int p0, bool p1);
/// <summary>
/// A C return is a Java char, a 16-bit value that matches C# char.
/// </summary>
internal delegate char _JniMarshal_PPI_C (nint jnienv, nint klass, int p0);
internal delegate int _JniMarshal_PPI_I (nint jnienv, nint klass, int p0);
internal delegate long _JniMarshal_PPI_J (nint jnienv, nint klass, int p0);
internal delegate nint _JniMarshal_PPI_L (nint jnienv, nint klass, int p0);
internal delegate void _JniMarshal_PPI_V (nint jnienv, nint klass, int p0);
internal delegate bool _JniMarshal_PPI_Z (nint jnienv, nint klass, int p0);
/// <summary>
/// This fits the (JII)V descriptor of goToSleep and userActivity: after the two handles come a long
/// and two ints, and V gives a void return.
/// </summary>
internal delegate void _JniMarshal_PPJII_V (nint jnienv, nint klass, long p0, int p1, int p2);
internal delegate void _JniMarshal_PPJ_V (nint jnienv, nint klass, long p0);
internal delegate bool _JniMarshal_PPLII_Z (nint jnienv, nint klass, nint p0, int p1, int p2);
internal delegate int _JniMarshal_PPLILI_I (nint jnienv, nint klass, nint p0, int p1, nint p2, int p3);
/// <summary>
/// acquireWakeLockWithUid, with descriptor
/// (Landroid/os/IBinder;ILjava/lang/String;Ljava/lang/String;I)V, reduces to reference, int,
/// reference, reference, int, which spells LILLI.
/// </summary>
internal delegate void _JniMarshal_PPLILLI_V (nint jnienv, nint klass, nint p0, int p1, nint p2, nint p3, int p4);
/// <summary>
/// The six arguments of acquireWakeLock reduce to a reference, an int and then four references, so
/// the name reads PPLILLLL_V.
/// </summary>
internal delegate void _JniMarshal_PPLILLLL_V (nint jnienv, nint klass, nint p0, int p1, nint p2, nint p3, nint p4, nint p5);
internal delegate void _JniMarshal_PPLIL_V (nint jnienv, nint klass, nint p0, int p1, nint p2);
internal delegate bool _JniMarshal_PPLIL_Z (nint jnienv, nint klass, nint p0, int p1, nint p2);
internal delegate void _JniMarshal_PPLI_V (nint jnienv, nint klass, nint p0, int p1);
internal delegate bool _JniMarshal_PPLI_Z (nint jnienv, nint klass, nint p0, int p1);
internal delegate long _JniMarshal_PPLJIL_J (nint jnienv, nint klass, nint p0, long p1, int p2, nint p3);
internal delegate void _JniMarshal_PPLJIL_V (nint jnienv, nint klass, nint p0, long p1, int p2, nint p3);
internal delegate nint _JniMarshal_PPLLIL_L (nint jnienv, nint klass, nint p0, nint p1, int p2, nint p3);
internal delegate void _JniMarshal_PPLLIL_V (nint jnienv, nint klass, nint p0, nint p1, int p2, nint p3);
internal delegate void _JniMarshal_PPLLL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2);
internal delegate int _JniMarshal_PPLL_I (nint jnienv, nint klass, nint p0, nint p1);
internal delegate nint _JniMarshal_PPLL_L (nint jnienv, nint klass, nint p0, nint p1);
internal delegate void _JniMarshal_PPLL_V (nint jnienv, nint klass, nint p0, nint p1);
internal delegate bool _JniMarshal_PPLL_Z (nint jnienv, nint klass, nint p0, nint p1);
internal delegate void _JniMarshal_PPLZIL_V (nint jnienv, nint klass, nint p0, bool p1, int p2, nint p3);
internal delegate bool _JniMarshal_PPLZIL_Z (nint jnienv, nint klass, nint p0, bool p1, int p2, nint p3);
internal delegate int _JniMarshal_PPL_I (nint jnienv, nint klass, nint p0);
internal delegate nint _JniMarshal_PPL_L (nint jnienv, nint klass, nint p0);
internal delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
internal delegate bool _JniMarshal_PPL_Z (nint jnienv, nint klass, nint p0);
internal delegate void _JniMarshal_PPZI_V (nint jnienv, nint klass, bool p0, int p1);
/// <summary>
/// The reboot descriptor (ZLjava/lang/String;Z)V reduces to boolean, reference, boolean, which
/// spells ZLZ.
/// </summary>
internal delegate void _JniMarshal_PPZLZ_V (nint jnienv, nint klass, bool p0, nint p1, bool p2);
internal delegate void _JniMarshal_PPZZ_V (nint jnienv, nint klass, bool p0, bool p1);
internal delegate int _JniMarshal_PPZ_I (nint jnienv, nint klass, bool p0);
internal delegate void _JniMarshal_PPZ_V (nint jnienv, nint klass, bool p0);
internal delegate bool _JniMarshal_PPZ_Z (nint jnienv, nint klass, bool p0);
internal delegate int _JniMarshal_PP_I (nint jnienv, nint klass);
internal delegate long _JniMarshal_PP_J (nint jnienv, nint klass);
internal delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
internal delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
/// <summary>
/// With no letters between PP and the underscore, these take only the two handles; PP_Z fits the
/// ()Z getters such as isInteractive.
/// </summary>
internal delegate bool _JniMarshal_PP_Z (nint jnienv, nint klass);
