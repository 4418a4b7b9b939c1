/*
 * Values run from Date 1 through Text 4, so 0 names no member.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.LoadParameterDTO
{
    public enum LoadParameterType
    {
        Date = 1,
        Decimal = 2,
        Integer = 3,
        Text = 4
    }
}
