namespace SolteLio.Messaging.Modules.Workflows.Service;

using SolteLio.Messaging.Modules.Workflows.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Stanzas;

/// <summary>
/// Extensions to the <see cref="XBuilder"/> interface.
/// </summary>
public static class XBuilderExtensions
{
    // Methods ----------------------------------------

    /// <summary>
    /// Get actions stanza.
    /// </summary>
    /// <param name="builder">Builder.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="triggerType">Trigger type.</param>
    public static XWorkflowActions Get(
        this XBuilder<XWorkflowActions> builder,
        XServerId serviceId,
        string triggerType)
    {
        // Only a stanza is built here; nothing is sent. The query wrapper is made by GetRequest,
        // which uses the same two fields.
        return new XWorkflowActions
        {
            ServiceId = serviceId,
            TriggerType = triggerType
        };
    }

    /// <summary>
    /// Get actions query.
    /// </summary>
    /// <param name="builder">Builder.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="triggerType">Trigger type.</param>
    public static XQuery GetRequest(
        this XBuilder<XWorkflowActions> builder,
        XServerId serviceId,
        string triggerType)
    {
        // The service id goes both into the payload and into the query's address argument, so the
        // two must stay in step if either is changed. The third argument is passed as null.
        return XFragment<XQuery>.Build.GetRequest(new XWorkflowActions()
        {
            ServiceId = serviceId,
            TriggerType = triggerType
        }, serviceId, null);
    }

    /// <summary>
    /// Get conditions stanza.
    /// </summary>
    /// <param name="builder">Builder.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="triggerType">Trigger type.</param>
    public static XWorkflowConditions Get(
        this XBuilder<XWorkflowConditions> builder,
        XServerId serviceId,
        string triggerType)
    {
        // The conditions stanza has the same shape as the actions stanza: a service id and a
        // trigger type, with no further fields set.
        return new XWorkflowConditions
        {
            ServiceId = serviceId,
            TriggerType = triggerType
        };
    }

    /// <summary>
    /// Get conditions query.
    /// </summary>
    /// <param name="builder">Builder.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="triggerType">Trigger type.</param>
    public static XQuery GetRequest(
        this XBuilder<XWorkflowConditions> builder,
        XServerId serviceId,
        string triggerType)
    {
        // This is built as a get query addressed to the service id, the same pattern as the
        // actions request.
        return XFragment<XQuery>.Build.GetRequest(new XWorkflowConditions()
        {
            ServiceId = serviceId,
            TriggerType = triggerType
        }, serviceId, null);
    }

    /// <summary>
    /// Get delete workflow stanza.
    /// </summary>
    /// <param name="builder">Builder.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="id">Identifier.</param>
    public static XWorkflowDeleteWorkflow Delete(
        this XBuilder<XWorkflowDeleteWorkflow> builder,
        XServerId serviceId,
        XStringId id)
    {
        // The stanza carries only the service id and the workflow id; no other workflow fields are
        // set for a delete.
        return new XWorkflowDeleteWorkflow
        {
            ServiceId = serviceId,
            Id = id
        };
    }

    /// <summary>
    /// Get delete workflow query.
    /// </summary>
    /// <param name="builder">Builder.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="id">Identifier.</param>
    public static XQuery DeleteRequest(
        this XBuilder<XWorkflowDeleteWorkflow> builder,
        XServerId serviceId,
        XStringId id)
    {
        // Unlike the other builders, this one uses a set query; it is addressed to the service id,
        // which also travels inside the payload.
        return XFragment<XQuery>.Build.SetRequest(new XWorkflowDeleteWorkflow
        {
            ServiceId = serviceId,
            Id = id
        }, serviceId, null);
    }

    /// <summary>
    /// Get workflow stanza.
    /// </summary>
    /// <param name="builder">Builder.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="id">Identifier.</param>
    public static XWorkflow Get(
        this XBuilder<XWorkflow> builder,
        XServerId serviceId,
        XStringId id)
    {
        // Only the identifying fields are filled, so this stanza names which workflow to fetch
        // rather than holding its content.
        return new XWorkflow
        {
            ServiceId = serviceId,
            Id = id
        };
    }
    
    /// <summary>
    /// Get workflow query.
    /// </summary>
    /// <param name="builder">Builder.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="id">Identifier.</param>
    public static XQuery GetRequest(
        this XBuilder<XWorkflow> builder,
        XServerId serviceId,
        XStringId id)
    {
        // This is a get query addressed to the service id, carrying a workflow that holds only its
        // id.
        return XFragment<XQuery>.Build.GetRequest(new XWorkflow()
        {
            ServiceId = serviceId,
            Id = id
        }, serviceId, null);
    }

    /// <summary>
    /// Set workflow query.
    /// </summary>
    /// <param name="builder">Builder.</param>
    /// <param name="workflow">Workflow.</param>
    public static XQuery SetRequest(
        this XBuilder<XWorkflow> builder,
        XWorkflow workflow)
    {
        // The address comes from the workflow's own ServiceId, so the caller must set it before
        // calling; nothing here checks it for null.
        return XFragment<XQuery>.Build.SetRequest(workflow, workflow.ServiceId, null);
    }

    /// <summary>
    /// Get workflows stanza.
    /// </summary>
    /// <param name="builder">Builder.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="rsmSet">Result set management.</param>
    public static XWorkflows Get(
        this XBuilder<XWorkflows> builder,
        XServerId serviceId,
        XRsmSet rsmSet)
    {
        // A null rsmSet leaves paging unset in the stanza; GetWorkflows passes null here.
        return new XWorkflows
        {
            ServiceId = serviceId,
            RsmSet = rsmSet
        };
    }

    /// <summary>
    /// Get workflows query.
    /// </summary>
    /// <param name="builder">Builder.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="rsmSet">Result set management.</param>
    public static XQuery GetRequest(
        this XBuilder<XWorkflows> builder,
        XServerId serviceId,
        XRsmSet rsmSet)
    {
        // The paging set, if any, goes inside the payload, while the query is addressed to the
        // service id.
        return XFragment<XQuery>.Build.GetRequest(new XWorkflows()
        {
            ServiceId = serviceId,
            RsmSet = rsmSet
        }, serviceId, null);
    }

    /// <summary>
    /// Get triggers stanza.
    /// </summary>
    /// <param name="builder">Builder.</param>
    /// <param name="serviceId">Service identifier.</param>
    public static XWorkflowTriggers Get(
        this XBuilder<XWorkflowTriggers> builder,
        XServerId serviceId)
    {
        // Triggers need no trigger type or id, only the service to ask.
        return new XWorkflowTriggers
        {
            ServiceId = serviceId
        };
    }

    /// <summary>
    /// Get triggers query.
    /// </summary>
    /// <param name="builder">Builder.</param>
    /// <param name="serviceId">Service identifier.</param>
    public static XQuery GetRequest(
        this XBuilder<XWorkflowTriggers> builder,
        XServerId serviceId)
    {
        // This is a get query addressed to the service id, with a stanza that carries nothing
        // else.
        return XFragment<XQuery>.Build.GetRequest(new XWorkflowTriggers
        {
            ServiceId = serviceId
        }, serviceId, null);
    }
}
