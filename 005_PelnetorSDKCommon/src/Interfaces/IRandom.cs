/*
 * Source of random doubles and of integers between two given bounds.
 */
namespace Pelnetor.SDK.Common.Interfaces;

public interface IRandom
{
	double NextDouble();

	int Next(int fromInt, int toInt);
}
