// One short example of the libraries as a caller uses them: dotnet run examples/LibraryExample.cs
#:project ../MelveRo.Model.DTO/MelveRo.Model.DTO.csproj
using MelveRo.Infrastructure.Extension;
using MelveRo.Model.DTO.FormDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

// An Account dimension: Total > (Revenue > Sales, Costs).
var dimension = new DimensionVO();
dimension.setId("acc");
dimension.setName("Account");
var hierarchy = new HierarchyVO { Name = "Main", IsDefault = true };
dimension.Hierarchys.Add(hierarchy);
var members = new[] { "Total", "Revenue", "Costs", "Sales" }
    .Select((name, index) => new MemberVO(name) { Id = (index + 1).ToString() }).ToList();
dimension.MembersAll = members;
hierarchy.AddMember(members[0]);
dimension.Hierarchys.AddParentChild(members[0], members[1]);
dimension.Hierarchys.AddParentChild(members[0], members[2]);
dimension.Hierarchys.AddParentChild(members[1], members[3]);
dimension.BuildDimensionMembers();
Console.WriteLine($"Sales: {members[3].GenerateUniqueId(dimension)}");

// A form filter "Revenue and its descendants" expanded over the dimension.
var filter = new FormFilterMemberDTO { MemberId = "2", Relationship = MemberRelationship.DescendantsInc };
var ids = FormFilterDTO.GetAllIdsFromFilters(new List<FormFilterMemberDTO> { filter }, dimension, out _);
Console.WriteLine($"Revenue and descendants: {string.Join(", ", ids.Select(id => dimension.getMemberById(id).getName()))}");

// The layout of a CSV export.
var csv = CsvCultureDetector.GetProperties(new[] { "account;value", "Sales;1.234,50", "Costs;-12,00" });
Console.WriteLine($"CSV: {string.Join(", ", csv.Select(item => $"{item.Key}={item.Value}"))}");
