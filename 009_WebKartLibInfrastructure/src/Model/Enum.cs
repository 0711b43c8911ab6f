/*
 * Holds AccessTo with explicit values; within this namespace, Enum names this class rather than
 * System.Enum.
 */
using System;

namespace WebKartLib.Infrastructure.Model
{
    public class Enum
    {
        public enum AccessTo
        {
            Vacation = 6,
            Mission = 8,
            InOut = 10
        }
    }
}
