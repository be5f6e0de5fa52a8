/*
 * Generates entity definitions: one from a CLR type, which is returned, or via overloads that take
 * an overwrite flag, with or without an entity name, and return nothing.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.Services
{
    public interface IEntityDefinitionGenerator : IDependency
    {
        EntityDefinition Execute(Type entityType);

        void Execute(bool overwrite);

        void Execute(string entity, bool overwrite);
    }
}
