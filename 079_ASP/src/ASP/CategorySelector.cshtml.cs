#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.ContentLibrary.ContentFields;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Core.Interfaces.EntitySources;
    using Jalnotec.Core.Plugins.DependencyInjection;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.PowerTools;
    using Jalnotec.Core.SystemSetting.Groups.HomepageMerchandising;
    using Jalnotec.Core.SystemSetting.Groups.MessageProfiles;
    using Jalnotec.Core.WebFramework;
    using Jalnotec.Core.WebFramework.Security.CustomerAccess;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Plugins.Geography;
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.WebFramework.Content.Types;
    using Jalnotec.WebFramework.Models;
    using Jalnotec.WebFramework.Utilities;
    using Telerik.Web.Mvc.UI;
    using Telerik.Web.Mvc.UI.Fluent;
    
    #line 1 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
    using Jalnotec.WebFramework.Mvc;
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc.Html;
    
    #line 3 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
    using Jalnotec.WebFramework.Extensions;
    
    #line default
    #line hidden
    using Microsoft.Extensions.DependencyInjection;
    
    #line 2 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
    using CT=Jalnotec.WebFramework.Mvc.ContentTypeExtensions;
    
    #line default
    #line hidden
    using RG=Jalnotec.WebFramework.Mvc.RazorGeneratorHelpers;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/ContentItemFields/CategorySelector.cshtml")]
    public partial class _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_CategorySelector_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.WebFramework.ContentAdmin.Models.ContentItems.EditContentFieldModel<Jalnotec.ContentLibrary.ContentFields.CategorySelectorFieldAttribute>>
    {
        public _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_CategorySelector_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("\r\n");

WriteLiteral("<div");

WriteLiteral(" class=\"catalog-selector\"");

WriteLiteral(">\r\n    <label>\r\n");

WriteLiteral("        ");


#line 36 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
Write(Html.Partial("ContentItemFields/_ContextDisplay", Model.ContentItemFieldModel));

#line default
#line hidden
WriteLiteral("\r\n    </label>\r\n");



#line 38 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
    if (!Model.ContentFieldAttribute.Tooltip.IsBlank())
    {

#line default
#line hidden
WriteLiteral("        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"info-button\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"cms-displayInfo icon\"");

WriteLiteral(">d</span>\r\n            <span");

WriteLiteral(" class=\"tooltip-text\"");

WriteLiteral(">");


#line 41 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
                                               Write(Model.ContentFieldAttribute.Tooltip);

#line default
#line hidden
WriteLiteral("</span>\r\n        </a>\r\n");



#line 43 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
    }

#line default
#line hidden
WriteLiteral("\r\n    <span");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral(" data-valmsg-for=\"");


#line 45 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
                                                                            Write(Model.FieldName);

#line default
#line hidden
WriteLiteral("\"");

WriteLiteral("></span>\r\n    <input");

WriteLiteral(" id=\"categoriesState\"");

WriteLiteral(" data-val=\"true\"");

WriteLiteral(" data-val-regex-pattern=\"^(?!none?).*\"");

WriteLiteral(" data-val-regex=\"At least one category must be selected.\"");

WriteLiteral(" type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 956), Tuple.Create("\"", 984)
, Tuple.Create(Tuple.Create("", 963), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 963), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 985), Tuple.Create("\"", 1015)
, Tuple.Create(Tuple.Create("", 993), Tuple.Create<System.Object, System.Int32>(Model.GetValue()
, 993), false)
);

WriteLiteral(" />\r\n");



#line 47 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
  
    string filter;
    string[] restrictedValues;

    var selectorType = Content.GetPage(Model.ContentItemModel.PageContentKey).Page.Class;
    
    var fieldDependency = Model.ContentFieldDependencyAttributes.FirstOrDefault(o => o.FieldType == typeof(string));
    
    if (fieldDependency != null)
    {
        restrictedValues = fieldDependency.GetStringValues();
        filter = string.Join(",", restrictedValues);
    }

#line default
#line hidden
WriteLiteral("\r\n");


WriteLiteral("\r\n    <input");

WriteLiteral(" id=\"filterText\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" placeholder=\"Search categories\"");

WriteLiteral(" />\r\n    <div");

WriteLiteral(" class=\"selectAll\"");

WriteLiteral(">\r\n        <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" id=\"chbAll\"");

WriteLiteral(" />\r\n        <label");

WriteLiteral(" for=\"chbAll\"");

WriteLiteral(">Select All</label>\r\n    </div>\r\n    <div");

WriteLiteral(" id=\"categorytreeview\"");

WriteLiteral(" class=\"category-tree-view\"");

WriteLiteral("></div>\r\n\r\n");

WriteLiteral("    ");


#line 70 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
Write(Html.Script(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

#line default
#line hidden
WriteLiteralTo(__razor_template_writer, "<script>\r\n" +
"        (function () {\r\n" +
"            var serviceUri = \"/api/v1/admin/categories\";\r\n" +
"            var categories = [];\r\n" +
"            var websiteId = \"");


#line 74 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
WriteTo(__razor_template_writer, SiteContext.Current.WebsiteDto.Id.ToString());

#line default
#line hidden
WriteLiteralTo(__razor_template_writer, "\";\r\n" +
"            var selectedIds = [];\r\n" +
"            var filterTimerId = null;\r\n" +
"            var inited = false;\r\n" +
"            var isSingleCategorySelector = false;\r\n" +
"\r\n" +
"            var treeData = new kendo.data.HierarchicalDataSource({\r\n" +
"                transport: {\r\n" +
"                    read: (options) => {\r\n" +
"                        var data = categories ? categories : [];\r\n" +
"                        options.success(data);\r\n" +
"                    }\r\n" +
"                },\r\n" +
"                schema: {\r\n" +
"                    model: {\r\n" +
"                        id: \"id\",\r\n" +
"                        hasChildren: \"hasChildren\",\r\n" +
"                        children: \"items\"\r\n" +
"                    }\r\n" +
"                }\r\n" +
"            });\r\n" +
"\r\n" +
"            var getCategories = function (filter) {\r\n" +
"                var queryFilter = `$filter=${filter}`;\r\n" +
"\r\n" +
"                var orderBy = \"&$orderBy=sortOrder,shortDescription\";\r\n" +
"                var expand = \"&$expand=subCategories($select=id,shortDescription,parentId,excludeFromRecommendations;$orderBy=shortDescription;)\";\r\n" +
"\r\n" +
"                return $.get(`${serviceUri}?${queryFilter}&$select=id,shortDescription,parentId,excludeFromRecommendations&archiveFilter=2&$count=true${orderBy}${expand}`).then(function (categoriesODataResult) {\r\n" +
"                    return categoriesODataResult.value;\r\n" +
"                });\r\n" +
"            }\r\n" +
"\r\n" +
"            var buildCategoryNode = function (category, isParentCategoryChecked, parentAvailability) {\r\n" +
"                if (typeof parentAvailability === \"undefined\") {\r\n" +
"                    parentAvailability = !category.excludeFromRecommendations;\r\n" +
"                }\r\n" +
"\r\n" +
"                var items = [];\r\n" +
"                var checked = selectedIds.indexOf(category.id) !== -1 || ((selectedIds.indexOf(category.parentId) !== -1 || isParentCategoryChecked) && !isSingleCategorySelector);\r\n" +
"                if (category.subCategories && category.subCategories.length > 0) {\r\n" +
"                    category.subCategories.forEach((item) => items.push(buildCategoryNode(item, checked, parentAvailability)));\r\n" +
"                }\r\n" +
"\r\n" +
"                var node = {\r\n" +
"                    text: category.shortDescription,\r\n" +
"                    id: category.id,\r\n" +
"                    hasChildren: items.length > 0,\r\n" +
"                    checked: checked,\r\n" +
"                    childrenLoaded: category.childrenLoaded ? category.childrenLoaded : false,\r\n" +
"                    isSearchMatch: category.isSearchMatch,\r\n" +
"                    available: parentAvailability === false ? parentAvailability : !category.excludeFromRecommendations,\r\n" +
"                    items: items\r\n" +
"                };\r\n" +
"\r\n" +
"                return node;\r\n" +
"            }\r\n" +
"\r\n" +
"            var getCategoriesByParent = function (parentId) {\r\n" +
"                return getCategories(`parentId eq ${parentId} and websiteId eq ${websiteId}`);\r\n" +
"            }\r\n" +
"\r\n" +
"            var loadSelectedSubCategories = function (notLoadedCategoryIds) {\r\n" +
"                var defer = jQuery.Deferred();\r\n" +
"\r\n" +
"                if (notLoadedCategoryIds.length > 0) {\r\n" +
"                    $.ajax({\r\n" +
"                        url: `${serviceUri}/categoriesWithParents`,\r\n" +
"                        type: \"POST\",\r\n" +
"                        contentType: \"application/json; charset=utf-8\",\r\n" +
"                        dataType: \"json\",\r\n" +
"                        data: JSON.stringify({ value: notLoadedCategoryIds }),\r\n" +
"                        success: defer.resolve\r\n" +
"                    });\r\n" +
"                } else {\r\n" +
"                    defer.resolve([]);\r\n" +
"                }\r\n" +
"\r\n" +
"                return defer.promise();\r\n" +
"            }\r\n" +
"\r\n" +
"            var updateSelectedIds = function (nodes, removeChildrenIds) {\r\n" +
"                if (removeChildrenIds === void 0) { removeChildrenIds = false; }\r\n" +
"                var node;\r\n" +
"                for (var i = 0; i < nodes.length; i++) {\r\n" +
"                    node = nodes[i];\r\n" +
"                    if (!node.checked || node.checked && removeChildrenIds) {\r\n" +
"                        var index = selectedIds.indexOf(node.id);\r\n" +
"                        if (index !== -1) {\r\n" +
"                            selectedIds.splice(index, 1);\r\n" +
"                        }\r\n" +
"                    }\r\n" +
"                    if (node.checked && node.available !== false && !selectedIds.includes(node.id) && !removeChildrenIds) {\r\n" +
"                        selectedIds.push(node.id);\r\n" +
"                    }\r\n" +
"                    if (node.hasChildren) {\r\n" +
"                        updateSelectedIds(node.children.view(), node.checked);\r\n" +
"                    }\r\n" +
"                }\r\n" +
"            };\r\n" +
"\r\n" +
"            var onExpand = function (e) {\r\n" +
"                if (e) {\r\n" +
"                    var categorytreeview = $(\"#categorytreeview\").data(\"kendoTreeView\");\r\n" +
"                    var node = categorytreeview.dataItem(e.node);\r\n" +
"                    if (!node.childrenLoaded) {\r\n" +
"                        getCategoriesByParent(node.id).then(function (categoriesResult) {\r\n" +
"                            var newCategories = [];\r\n" +
"                            for (var x = 0; x < categoriesResult.length; x++) {\r\n" +
"                                newCategories.push(buildCategoryNode(categoriesResult[x], node.checked, node.available));\r\n" +
"                            }\r\n" +
"                            node.childrenLoaded = true;\r\n" +
"                            var childNodes = node.children.view();\r\n" +
"                            for (var i = 0; i < childNodes.length; i++) {\r\n" +
"                                var childNode = categorytreeview.findByUid(childNodes[i].uid);\r\n" +
"                                categorytreeview.remove(childNode);\r\n" +
"                            }\r\n" +
"                            categorytreeview.append(newCategories, categorytreeview.findByUid(node.uid));\r\n" +
"                        });\r\n" +
"                    }\r\n" +
"                }\r\n" +
"            };\r\n" +
"\r\n" +
"            var getCheckedNodes = function (nodes, checkedNodes) {\r\n" +
"                var node;\r\n" +
"\r\n" +
"                for (var i = 0; i < nodes.length; i++) {\r\n" +
"                    node = nodes[i];\r\n" +
"\r\n" +
"                    if (node.checked) {\r\n" +
"                        checkedNodes.push({ text: node.text, id: node.id });\r\n" +
"                    }\r\n" +
"\r\n" +
"                    if (node.hasChildren) {\r\n" +
"                        getCheckedNodes(node.children.view(), checkedNodes);\r\n" +
"                    }\r\n" +
"                }\r\n" +
"            };\r\n" +
"\r\n" +
"            var checkUncheckAllNodes = function (nodes, selectAll) {\r\n" +
"                for (var i = 0; i < nodes.length; i++) {\r\n" +
"                    nodes[i].set(\"checked\", selectAll);\r\n" +
"                    if (nodes[i].hasChildren) {\r\n" +
"                        checkUncheckAllNodes(nodes[i].children.view(), selectAll);\r\n" +
"                    }\r\n" +
"                }\r\n" +
"            };\r\n" +
"\r\n" +
"            var selectAllChange = function (selectAll) {\r\n" +
"                var categorytreeview = $(\"#categorytreeview\").data(\"kendoTreeView\");\r\n" +
"                checkUncheckAllNodes(categorytreeview.dataSource.view(), selectAll);\r\n" +
"                updateSelectedIds(categorytreeview.dataSource.view());\r\n" +
"                $(\"#categoriesState\").val(selectAll ? \"\" : \"none\");\r\n" +
"            };\r\n" +
"\r\n" +
"            var setSelectAll = function () {\r\n" +
"                var categorytreeview = $(\"#categorytreeview\").data(\"kendoTreeView\");\r\n" +
"                if (categorytreeview) {\r\n" +
"                    var nodes = categorytreeview.dataSource.view();\r\n" +
"                    var selectAll = nodes.length > 0 && nodes.every(function (node) { return node.checked; });\r\n" +
"                    $(\"#chbAll\").prop('checked', selectAll);\r\n" +
"                    return selectAll;\r\n" +
"                }\r\n" +
"\r\n" +
"                return false;\r\n" +
"            };\r\n" +
"\r\n" +
"            var onCheck = function () {\r\n" +
"                var categorytreeview = $(\"#categorytreeview\").data(\"kendoTreeView\");\r\n" +
"                updateSelectedIds(categorytreeview.dataSource.view());\r\n" +
"                var isSelectedAll = setSelectAll();\r\n" +
"                var state = selectedIds.join(',');\r\n" +
"\r\n" +
"                if (isSelectedAll) {\r\n" +
"                    $(\"#categoriesState\").val(\"\");\r\n" +
"                } else {\r\n" +
"                    if (!state) {\r\n" +
"                        $(\"#categoriesState\").val(\"none\");\r\n" +
"                    } else {\r\n" +
"                        $(\"#categoriesState\").val(state);\r\n" +
"                    }\r\n" +
"                }\r\n" +
"            };\r\n" +
"\r\n" +
"            var showSelectAll = function (isShow) {\r\n" +
"                if (isShow) {\r\n" +
"                    $(\".catalog-selector .selectAll\").show();\r\n" +
"                } else {\r\n" +
"                    $(\".catalog-selector .selectAll\").hide();\r\n" +
"                }\r\n" +
"            }\r\n" +
"\r\n" +
"            var getTreeViewOptions = function () {\r\n" +
"                return {\r\n" +
"                    loadOnDemand: false,\r\n" +
"                    checkboxes: {\r\n" +
"                        checkChildren: true,\r\n" +
"                        template: `<input ${isSingleCategorySelector ? \"type='radio' name='categoryItem'\" : \"type='checkbox'\"} #= item.checked ? 'checked' : '' # #= item.available == false ? 'disabled=\\\"disabled\\\"': '' # />`\r\n" +
"                    },\r\n" +
"                    check: onCheck,\r\n" +
"                    expand: onExpand,\r\n" +
"                    dataSource: treeData,\r\n" +
"                    dataBound: (e) => {\r\n" +
"                        var filter = $(\"#filterText\").val();\r\n" +
"                        showSelectAll(!filter && !isSingleCategorySelector);\r\n" +
"                        $(\"#categorytreeview ul li\").each((i, elem) => {\r\n" +
"                            var dataItem = e.sender.dataItem(elem);\r\n" +
"\r\n" +
"                            // For the correct display of indeterminate checkboxes after filtering\r\n" +
"                            if (dataItem.checked) {\r\n" +
"                                dataItem.set(\"checked\", false);\r\n" +
"                                dataItem.set(\"checked\", true);\r\n" +
"                            }\r\n" +
"\r\n" +
"                            var $elem = null;\r\n" +
"                            if (filter) {\r\n" +
"                                // Disable categories that doesn't match to the search\r\n" +
"                                if (!dataItem.isSearchMatch) {\r\n" +
"                                    $elem = $(elem);\r\n" +
"                                    $elem.addClass(\"is-disabled\");\r\n" +
"                                    $elem.find(`input:${isSingleCategorySelector ? 'radio' : 'checkbox'}`).first().attr(\"disabled\", \"disabled\");\r\n" +
"                                }\r\n" +
"                            }\r\n" +
"\r\n" +
"                            if (dataItem.available === false) {\r\n" +
"                                $elem = $elem || $(elem);\r\n" +
"                                $elem.addClass(\"is-disabled\");\r\n" +
"                            }\r\n" +
"                        });\r\n" +
"                    }\r\n" +
"                };\r\n" +
"            };\r\n" +
"\r\n" +
"            var finishFilteringCategories = function (parentIdToSubCategories) {\r\n" +
"                var newCategories = [];\r\n" +
"                var loadCategories = function (parentNode) {\r\n" +
"                    var parentId = parentNode ? parentNode.id : \"\";\r\n" +
"                    var subCategoriesById = parentIdToSubCategories[parentId];\r\n" +
"                    if (typeof (subCategoriesById) === \"undefined\") {\r\n" +
"                        return false;\r\n" +
"                    }\r\n" +
"\r\n" +
"                    var subCategories = [];\r\n" +
"                    for (var id in subCategoriesById) {\r\n" +
"                        if (subCategoriesById.hasOwnProperty(id)) {\r\n" +
"                            subCategories.push(subCategoriesById[id]);\r\n" +
"                        }\r\n" +
"                    }\r\n" +
"\r\n" +
"                    if (parentNode) {\r\n" +
"                        parentNode.items = [];\r\n" +
"                        parentNode.expanded = true;\r\n" +
"                    }\r\n" +
"\r\n" +
"                    subCategories.sort(function (category1, category2) {\r\n" +
"                        if (category1.sortOrder < category2.sortOrder) {\r\n" +
"                            return -1;\r\n" +
"                        }\r\n" +
"                        else if (category1.sortOrder > category2.sortOrder) {\r\n" +
"                            return 1;\r\n" +
"                        }\r\n" +
"                        else if (category1.shortDescription.toLowerCase() < category2.shortDescription.toLowerCase()) {\r\n" +
"                            return -1;\r\n" +
"                        }\r\n" +
"                        else if (category1.shortDescription.toLowerCase() > category2.shortDescription.toLowerCase()) {\r\n" +
"                            return 1;\r\n" +
"                        }\r\n" +
"                        return 0;\r\n" +
"                    });\r\n" +
"\r\n" +
"                    for (var x = 0; x < subCategories.length; x++) {\r\n" +
"                        var category = subCategories[x];\r\n" +
"                        category.childrenLoaded = true;\r\n" +
"\r\n" +
"                        var isParentNodeChecked = parentNode ? parentNode.checked : false;\r\n" +
"                        var parentAvailability = parentNode ? parentNode.available : true;\r\n" +
"                        var node = buildCategoryNode(category, isParentNodeChecked, parentAvailability);\r\n" +
"                        if (parentNode) {\r\n" +
"                            parentNode.items.push(node);\r\n" +
"                        } else {\r\n" +
"                            newCategories.push(node);\r\n" +
"                        }\r\n" +
"\r\n" +
"                        node.hasChildren = loadCategories(node);\r\n" +
"                    }\r\n" +
"\r\n" +
"                    return true;\r\n" +
"                };\r\n" +
"\r\n" +
"                loadCategories(null);\r\n" +
"\r\n" +
"                categories = newCategories;\r\n" +
"                treeData.read();\r\n" +
"            }\r\n" +
"\r\n" +
"            var loadFilteredCategories = function (filter) {\r\n" +
"                var parentIdToSubCategories = [];\r\n" +
"                var loadMoreParents = function (categories, isSearchMatch) {\r\n" +
"                    var parentIds = [];\r\n" +
"                    for (let x = 0; x < categories.length; x++) {\r\n" +
"                        var category = categories[x];\r\n" +
"                        category.isSearchMatch = isSearchMatch;\r\n" +
"                        var parentId = category.parentId;\r\n" +
"                        if (parentId !== null && parentIds.indexOf(parentId) === -1) {\r\n" +
"                            parentIds.push(parentId);\r\n" +
"                        }\r\n" +
"                        if (parentId === null) {\r\n" +
"                            parentId = \"\";\r\n" +
"                        }\r\n" +
"                        if (typeof (parentIdToSubCategories[parentId]) === \"undefined\") {\r\n" +
"                            parentIdToSubCategories[parentId] = [];\r\n" +
"                        }\r\n" +
"\r\n" +
"                        if (typeof (parentIdToSubCategories[parentId][category.id]) === \"undefined\") {\r\n" +
"                            parentIdToSubCategories[parentId][category.id] = category;\r\n" +
"                        }\r\n" +
"\r\n" +
"                        category.subCategories.forEach(o => {\r\n" +
"                            if (typeof (parentIdToSubCategories[category.id]) !== \"undefined\" && typeof (parentIdToSubCategories[category.id][o.id]) === \"undefined\") {\r\n" +
"                                parentIdToSubCategories[category.id][o.id] = o;\r\n" +
"                            }\r\n" +
"                        });\r\n" +
"                    }\r\n" +
"\r\n" +
"                    if (parentIds.length > 0) {\r\n" +
"                        var filter = [];\r\n" +
"                        for (let i = 0; i < parentIds.length; i++) {\r\n" +
"                            filter.push(`id eq ${parentIds[i]}`);\r\n" +
"                        }\r\n" +
"\r\n" +
"                        getCategories(filter.join(\" or \")).then(function (categoriesResult) {\r\n" +
"                            loadMoreParents(categoriesResult, false);\r\n" +
"                        });\r\n" +
"                    } else {\r\n" +
"                        finishFilteringCategories(parentIdToSubCategories);\r\n" +
"                    }\r\n" +
"                };\r\n" +
"\r\n" +
"                getCategories(`((contains(shortDescription, '${encodeURIComponent(filter.replace(/'/g, \"''\"))}') eq true)) and  websiteId eq ${websiteId}`).then(function (categoriesResult) {\r\n" +
"                    loadMoreParents(categoriesResult, true);\r\n" +
"                });\r\n" +
"            }\r\n" +
"\r\n" +
"            var loadInitialCategories = function () {\r\n" +
"                categories = [];\r\n" +
"                if (typeof (websiteId) === \"undefined\") {\r\n" +
"                    return;\r\n" +
"                }\r\n" +
"\r\n" +
"                var initialState = $(\"#categoriesState\").val();\r\n" +
"\r\n" +
"                if (initialState) {\r\n" +
"                    selectedIds = initialState.split(',');\r\n" +
"                }\r\n" +
"\r\n" +
"                getCategoriesByParent(null).then(function (categoriesResult) {\r\n" +
"                    var loadedCategoryIds = categoriesResult.map(function (o) { return o.id; });\r\n" +
"                    var notLoadedCategoryIds = selectedIds.filter(function (o) { return !loadedCategoryIds.includes(o); });\r\n" +
"                    loadSelectedSubCategories(notLoadedCategoryIds).then(function (loadedCategories) {\r\n" +
"                        loadedCategories = loadedCategories && loadedCategories.value || [];\r\n" +
"                        for (var i = 0; i < categoriesResult.length; i++) {\r\n" +
"                            var category = loadedCategories.find(function (c) { return c.id === categoriesResult[i].id; });\r\n" +
"                            if (category) {\r\n" +
"                                categoriesResult[i] = category;\r\n" +
"                            }\r\n" +
"\r\n" +
"                            categories.push(buildCategoryNode(categoriesResult[i]));\r\n" +
"                        }\r\n" +
"\r\n" +
"                        treeData.read();\r\n" +
"                        setTimeout(() => {\r\n" +
"                            if (!initialState) {\r\n" +
"                                if (isSingleCategorySelector) {\r\n" +
"                                    $(\"#categoriesState\").val(\"none\");\r\n" +
"                                } else {\r\n" +
"                                    selectAllChange(true);\r\n" +
"                                    $(\"#chbAll\").prop('checked', true);\r\n" +
"                                    $(\"#categoriesState\").val(\"\");\r\n" +
"                                }\r\n" +
"                            }\r\n" +
"                        });\r\n" +
"                    });\r\n" +
"                });\r\n" +
"            }\r\n" +
"\r\n" +
"            var reloadTree = function () {\r\n" +
"                var filter = $(\"#filterText\").val();\r\n" +
"                if (filter) {\r\n" +
"                    loadFilteredCategories(filter);\r\n" +
"                    return;\r\n" +
"                }\r\n" +
"                loadInitialCategories();\r\n" +
"            };\r\n" +
"\r\n" +
"            var applyFilter = function () {\r\n" +
"                clearTimeout(filterTimerId);\r\n" +
"                filterTimerId = setTimeout(function () {\r\n" +
"                    reloadTree();\r\n" +
"                }, 500);\r\n" +
"            };\r\n" +
"\r\n" +
"            var $chbAll = $(\"#chbAll\");\r\n" +
"            $chbAll.change(function () {\r\n" +
"                selectAllChange($(this).is(':checked'));\r\n" +
"            });\r\n" +
"\r\n" +
"            var $filterText = $(\"#filterText\");\r\n" +
"            $filterText.keyup(function (e) {\r\n" +
"                applyFilter();\r\n" +
"            });\r\n" +
"\r\n" +
"            var $categorytreeview = $(\"#categorytreeview\");\r\n" +
"            var init = function () {\r\n" +
"                const carouselType = $(\"#CarouselType\").val();\r\n" +
"                const isFeaturedCategoryCarouselType = carouselType === \"");


#line 436 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
WriteTo(__razor_template_writer, ProductCarouselType.FeaturedCategory.ToString());

#line default
#line hidden
WriteLiteralTo(__razor_template_writer, "\";\r\n" +
"                const isTopSellersCarouselType = carouselType === \"");


#line 437 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
WriteTo(__razor_template_writer, ProductCarouselType.TopSellers.ToString());

#line default
#line hidden
WriteLiteralTo(__razor_template_writer, "\";\r\n" +
"                const isDisplayFromSelectCategories = $(\"[name='DisplayTopSellersFrom']:checked\").val() === \"");


#line 438 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
WriteTo(__razor_template_writer, DisplayTopSellersFromType.SelectCategories.ToString());

#line default
#line hidden
WriteLiteralTo(__razor_template_writer, "\";\r\n" +
"                isSingleCategorySelector = carouselType === \"");


#line 439 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
WriteTo(__razor_template_writer, Model.ContentFieldAttribute.CarouselTypeWithSingleSelector);

#line default
#line hidden
WriteLiteralTo(__razor_template_writer, "\";\r\n" +
"\r\n" +
"                $(\".catalog-selector\").toggle(isFeaturedCategoryCarouselType || isTopSellersCarouselType && isDisplayFromSelectCategories);\r\n" +
"\r\n" +
"                if ((isFeaturedCategoryCarouselType || isDisplayFromSelectCategories) && !inited) {\r\n" +
"                    $categorytreeview.kendoTreeView(getTreeViewOptions());\r\n" +
"                    loadInitialCategories();\r\n" +
"                    inited = true;\r\n" +
"                }\r\n" +
"            }\r\n" +
"\r\n" +
"            $(\"#CarouselType\").on(\"change.fs\", function () {\r\n" +
"                const categorytreeview = $(\"#categorytreeview\").data(\"kendoTreeView\");\r\n" +
"                if (categorytreeview) {\r\n" +
"                    $(\"#categoriesState\").val(\"\");\r\n" +
"                    selectedIds = [];\r\n" +
"                    categorytreeview.destroy();\r\n" +
"                    $(\"#categorytreeview\").empty();\r\n" +
"                    inited = false;\r\n" +
"                }\r\n" +
"                init();\r\n" +
"            });\r\n" +
"\r\n" +
"            $(document).on(\"click\", \"[name='DisplayTopSellersFrom']\", function() {\r\n" +
"                init();\r\n" +
"            });\r\n" +
"\r\n" +
"            $(document).on(\"click\", \"input[type=radio][name='categoryItem']\", function () {\r\n" +
"                // Kendo TreeView doesn't support a radio buttons, that's why we check nodes manually\r\n" +
"                const categorytreeview = $(\"#categorytreeview\").data(\"kendoTreeView\");\r\n" +
"                checkUncheckAllNodes(categorytreeview.dataSource.view(), false);\r\n" +
"                selectedIds = [];\r\n" +
"                categorytreeview.dataItem(this).checked = true;\r\n" +
"                onCheck();\r\n" +
"            });\r\n" +
"\r\n" +
"            init();\r\n" +
"        })();\r\n" +
"    </script>\r\n");


#line 70 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CategorySelector.cshtml"
})));

#line default
#line hidden
WriteLiteral("\r\n</div>");

        }
    }
}
#pragma warning restore 1591
