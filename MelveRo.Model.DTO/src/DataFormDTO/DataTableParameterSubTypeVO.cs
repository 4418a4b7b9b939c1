/*
 * Despite the VO suffix this is an enum, with Member 0, MemberID 1 and Attribute 2.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public enum DataTableParameterSubTypeVO
    {
        Member,
        MemberID,
        Attribute
    }
}
