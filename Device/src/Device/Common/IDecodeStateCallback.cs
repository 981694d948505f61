/*
 * Binds the Java interface device/common/IDecodeStateCallback, whose only method, onChangedState,
 * takes one int and returns void.
 */
namespace Device.Common;

[global::Android.Runtime.Register ("device/common/IDecodeStateCallback", "", "Device.Common.IDecodeStateCallbackInvoker")]
public interface IDecodeStateCallback : global::Android.OS.IInterface
{
	[global::Android.Runtime.Register ("onChangedState", "(I)V", "GetOnChangedState_IHandler:Device.Common.IDecodeStateCallbackInvoker, Bravitor.BarcodeReader")]
	void OnChangedState (int p0);
}
