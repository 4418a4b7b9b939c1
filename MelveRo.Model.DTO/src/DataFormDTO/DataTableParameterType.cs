/*
 * Uses the same names as LoadParameterType but numbers them from 0, from Date 0 through Text 3.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public enum DataTableParameterType
    {
        Date,
        Decimal,
        Integer,
        Text
    }
}
